// Stand-in for the host game server that loads the mod: only the types and members that the mod and
// its example call, written from those calls. No inventory, crafting run, auth, serialization or world.
using System;
using System.Collections.Generic;
using System.Reflection;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Shared.Localization;
using Eco.Shared.Math;

namespace Eco.Gameplay.Economy { }
namespace Eco.Gameplay.Housing { }
namespace Eco.Gameplay.Modules { }
namespace Eco.Gameplay.Players { }
namespace Eco.Gameplay.Property { }
namespace Eco.Gameplay.Skills { }
namespace Eco.Shared.Utils { }

namespace Eco.Shared.Serialization
{
    public class SerializedAttribute : Attribute { }
}

namespace Eco.Shared.Localization
{
    public record struct LocString(string Text)
    {
        public override string ToString() => Text;
    }

    public static class Localizer
    {
        public static LocString DoStr(string text) => new LocString(text);
    }
}

namespace Eco.Shared.Math
{
    public record struct Vector3i(int X, int Y, int Z);
}

namespace Eco.Gameplay.DynamicValues
{
    public interface IDynamicValue
    {
        float Value { get; }
    }

    public record ConstantValue(float Value) : IDynamicValue;
}

namespace Eco.Gameplay.Objects
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponentAttribute(Type type) : Attribute
    {
        public Type Type => type;
    }

    public record BlockOccupancy(Vector3i Offset);

    public abstract class WorldObject
    {
        static readonly Dictionary<Type, List<BlockOccupancy>> occupancies = new();
        readonly Dictionary<Type, object> components = new();

        public abstract LocString DisplayName { get; }
        public bool IsDestroyed { get; private set; }

        protected virtual void Initialize() { }
        public virtual void Destroy() => IsDestroyed = true;
        public T GetComponent<T>() => (T)components[typeof(T)];

        public static List<BlockOccupancy> GetOccupancy(Type type) => occupancies.GetValueOrDefault(type);
        public static void AddOccupancy<T>(List<BlockOccupancy> footprint) => occupancies.Add(typeof(T), footprint);

        /// <summary>The host's part in placing: the object gets each required component, then initializes.</summary>
        public static WorldObject Place(Type type)
        {
            var obj = (WorldObject)Activator.CreateInstance(type);
            foreach (var required in type.GetCustomAttributes<RequireComponentAttribute>())
                obj.components.Add(required.Type, Activator.CreateInstance(required.Type));
            obj.Initialize();
            return obj;
        }
    }
}

namespace Eco.Gameplay.Components
{
    public class AttachmentComponent { }
    public class LinkComponent { }
    public class SolidGroundComponent { }

    public class MinimapComponent
    {
        public string Category { get; private set; }
        public void Initialize(string category) => Category = category;
    }

    public class PublicStorageComponent
    {
        public int Slots { get; private set; }
        public void Initialize(int slots) => Slots = slots;
    }

    public static class CraftingComponent
    {
        static readonly Dictionary<Type, List<Recipe>> recipes = new();

        public static void AddRecipe(Type tableType, Recipe recipe)
        {
            recipes.TryAdd(tableType, new List<Recipe>());
            recipes[tableType].Add(recipe);
        }

        public static List<Recipe> RecipesAt(Type tableType) => recipes.GetValueOrDefault(tableType, new List<Recipe>());
    }
}

namespace Eco.Gameplay.Components.Auth
{
    public class PropertyAuthComponent { }
}

namespace Eco.Gameplay.Items
{
    public abstract class Item
    {
        public virtual LocString DisplayName => default;
        public virtual LocString DisplayDescription => default;
    }

    public abstract class WorldObjectItem<T> : Item where T : WorldObject
    {
        public WorldObject Place() => WorldObject.Place(typeof(T));
    }

    public abstract class CraftingElement(Type item, int quantity)
    {
        public Type Item => item;
        public int Quantity => quantity;
    }

    public class CraftingElement<T>(int quantity) : CraftingElement(typeof(T), quantity) where T : Item;

    public abstract class Recipe
    {
        public CraftingElement[] Products { get; set; }
        public CraftingElement[] Ingredients { get; set; }
        public IDynamicValue CraftMinutes { get; set; }
        public LocString Name { get; private set; }

        public void Initialize(LocString name, Type recipeType) => Name = name;
    }
}

namespace Eco.Mods.TechTree
{
    public class WorkbenchObject : WorldObject
    {
        public override LocString DisplayName => Localizer.DoStr("Workbench");
    }

    public class BoardItem : Item { }
    public class IronIngotItem : Item { }
}
