/*
 * Defines two placeable storage chests, each made of a world object, the item that places it and a
 * workbench recipe that crafts that item. Both objects get the same setup: a "Storage" minimap
 * marker, a two-block footprint and a 24-slot public storage. Building a recipe instance registers
 * it with the workbench, which is what makes each chest craftable.
 */
using System.Collections.Generic;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Economy;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Shared.Math;
using Eco.Shared.Localization;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;

namespace Eco.Mods.TechTree
{
    /// <summary>
    /// Initialize reads MinimapComponent and PublicStorageComponent through GetComponent, so both
    /// must stay in this RequireComponent list.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof (MinimapComponent))]
    [RequireComponent(typeof (LinkComponent))]
    [RequireComponent(typeof(PublicStorageComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class JDStorageChest2Object : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("StorageChest2"); } }
        
        protected override void Initialize()
        {
            this.GetComponent<MinimapComponent>().Initialize("Storage");
            // Occupancy is kept per type, so the null check registers the footprint only on the
            // first Initialize of this type, and later instances reuse it. The offsets (0,0,0) and
            // (0,0,1) make the chest fill its own block plus the next block along z.
            if (WorldObject.GetOccupancy(typeof(JDStorageChest2Object)) == null) WorldObject.AddOccupancy<JDStorageChest2Object>(new List<BlockOccupancy>(){new BlockOccupancy(new Vector3i(0,0,0)),new BlockOccupancy(new Vector3i(0,0,1))});
            // 24 is the number of slots in the chest's public storage.
            this.GetComponent<PublicStorageComponent>().Initialize(24);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }
    
    [Serialized]
    public class JDStorageChest2Item : WorldObjectItem<JDStorageChest2Object>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("StorageChest2"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("a multi StorageChest."); } }
    }

    public class JDStorageChest2Recipe : Recipe
    {
        /// <summary>
        /// Products and Ingredients are set before Initialize and AddRecipe so the recipe is
        /// complete when registered. One chest costs 12 boards and 8 iron ingots and takes a
        /// constant one minute.
        /// </summary>
        public JDStorageChest2Recipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<JDStorageChest2Item>(1)
            };
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<BoardItem>(12), 
                new CraftingElement<IronIngotItem>(8)
            };
            CraftMinutes = new ConstantValue(1);
            this.Initialize(Localizer.DoStr( "StorageChest2"), typeof(JDStorageChest2Recipe));
            CraftingComponent.AddRecipe(typeof(WorkbenchObject),this);
        }
    }
    
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof (MinimapComponent))]
    [RequireComponent(typeof (LinkComponent))]
    [RequireComponent(typeof(PublicStorageComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class JDStorageChestObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("StorageChest"); } }
        
        protected override void Initialize()
        {
            this.GetComponent<MinimapComponent>().Initialize("Storage");
            // The occupancy key is this class's own type, so this chest keeps a footprint separate
            // from JDStorageChest2Object's, though it is the same two-block shape.
            if (WorldObject.GetOccupancy(typeof(JDStorageChestObject)) == null) WorldObject.AddOccupancy<JDStorageChestObject>(new List<BlockOccupancy>(){new BlockOccupancy(new Vector3i(0,0,0)),new BlockOccupancy(new Vector3i(0,0,1))});
            this.GetComponent<PublicStorageComponent>().Initialize(24);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }
    
    [Serialized]
    public class JDStorageChestItem : WorldObjectItem<JDStorageChestObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("StorageChest"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("a multi StorageChest."); } }
    }

    public class JDStorageChestRecipe : Recipe
    {
        /// <summary>
        /// Wood-only variant: 20 boards for one chest, at the same workbench and with the same
        /// one-minute time.
        /// </summary>
        public JDStorageChestRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<JDStorageChestItem>(1)
            };
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<BoardItem>(20)
            };
            CraftMinutes = new ConstantValue(1);
            this.Initialize(Localizer.DoStr( "StorageChest"), typeof(JDStorageChestRecipe));
            CraftingComponent.AddRecipe(typeof(WorkbenchObject),this);
        }
    }
}
