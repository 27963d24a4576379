/*
 * Runs the two storage chest types against the stub host. Building a recipe must register that
 * very instance at the workbench, with its name, ingredient list, single product and craft time.
 * Placing a chest must attach each required component, with the minimap category and slot count
 * set, and record a two-block footprint for the type. Destroying a placed chest must leave it
 * marked destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Mods.TechTree;
using Eco.Shared.Math;
using Xunit;

public class JDStorageChestTests
{
    [Theory]
    [InlineData(typeof(JDStorageChestRecipe), "StorageChest", typeof(JDStorageChestItem), "20 BoardItem")]
    [InlineData(typeof(JDStorageChest2Recipe), "StorageChest2", typeof(JDStorageChest2Item), "12 BoardItem, 8 IronIngotItem")]
    public void RecipeCraftsOneChestInAMinuteAtTheWorkbench(Type recipeType, string name, Type product, string ingredients)
    {
        var recipe = (Recipe)Activator.CreateInstance(recipeType);
        // Contains checks for this exact instance, so the recipe's constructor itself must
        // register it.
        Assert.Contains(recipe, CraftingComponent.RecipesAt(typeof(WorkbenchObject)));
        Assert.Equal(name, recipe.Name.Text);
        // Each ingredient prints as its quantity and item type name, so "20 BoardItem" means
        // twenty boards.
        Assert.Equal(ingredients, string.Join(", ", recipe.Ingredients.Select(e => $"{e.Quantity} {e.Item.Name}")));
        var made = Assert.Single(recipe.Products);
        Assert.Equal((product, 1), (made.Item, made.Quantity));
        Assert.Equal(1, recipe.CraftMinutes.Value);
    }

    [Theory]
    [InlineData(typeof(JDStorageChestObject))]
    [InlineData(typeof(JDStorageChest2Object))]
    public void PlacedChestsShareOneTwoBlockFootprintAndHave24PublicSlots(Type chestType)
    {
        var chest = WorldObject.Place(chestType);
        // The second placement of the same type must succeed. In the stub host, AddOccupancy
        // throws on a type it already holds, so the footprint cannot be added again on each
        // placement.
        WorldObject.Place(chestType);
        Assert.NotNull(chest.GetComponent<AttachmentComponent>());
        Assert.NotNull(chest.GetComponent<PropertyAuthComponent>());
        Assert.NotNull(chest.GetComponent<LinkComponent>());
        Assert.NotNull(chest.GetComponent<SolidGroundComponent>());
        Assert.Equal("Storage", chest.GetComponent<MinimapComponent>().Category);
        Assert.Equal(24, chest.GetComponent<PublicStorageComponent>().Slots);
        // Offsets (0,0,0) and (0,0,1) are two blocks stacked along Z. Record equality compares the
        // lists element by element.
        var footprint = new List<BlockOccupancy> { new(new Vector3i(0, 0, 0)), new(new Vector3i(0, 0, 1)) };
        Assert.Equal(footprint, WorldObject.GetOccupancy(chestType));
    }

    [Fact]
    public void RemovedChestEndsDestroyed()
    {
        var chest = new JDStorageChest2Item().Place();
        chest.Destroy();
        Assert.True(chest.IsDestroyed);
    }
}
