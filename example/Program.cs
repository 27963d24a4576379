// The start: does the host server's part. Loads the mod's recipes and prints those at the workbench,
// then places two chests of each kind, prints what they hold and removes one.
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Mods.TechTree;

var mod = typeof(JDStorageChestObject).Assembly;
foreach (var type in mod.GetTypes().Where(t => t.IsSubclassOf(typeof(Recipe)))) Activator.CreateInstance(type);

static string List(CraftingElement[] elements) => string.Join(" + ", elements.Select(e => $"{e.Quantity} {e.Item.Name}"));
foreach (var recipe in CraftingComponent.RecipesAt(typeof(WorkbenchObject)))
    Console.WriteLine($"Workbench recipe {recipe.Name}: {List(recipe.Ingredients)} -> {List(recipe.Products)}, {recipe.CraftMinutes.Value} min");

foreach (var type in mod.GetTypes().Where(t => t.BaseType is { IsConstructedGenericType: true } b && b.GetGenericTypeDefinition() == typeof(WorldObjectItem<>)))
{
    var item = (Item)Activator.CreateInstance(type);
    var place = type.GetMethod("Place");
    var chest = (WorldObject)place.Invoke(item, null);
    place.Invoke(item, null);
    var blocks = WorldObject.GetOccupancy(chest.GetType()).Select(b => $"({b.Offset.X},{b.Offset.Y},{b.Offset.Z})");
    Console.WriteLine($"{item.DisplayName}: \"{item.DisplayDescription}\" minimap {chest.GetComponent<MinimapComponent>().Category}, "
        + $"{chest.GetComponent<PublicStorageComponent>().Slots} slots, footprint {string.Join(" ", blocks)}");
    chest.Destroy();
    Console.WriteLine($"Removed one {chest.DisplayName}: destroyed = {chest.IsDestroyed}");
}
