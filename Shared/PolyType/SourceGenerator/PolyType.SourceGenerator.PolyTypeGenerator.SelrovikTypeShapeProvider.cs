/*
 * Supplies type shapes and property setters for the enclosing shape provider, which derives from
 * PolyType's SourceGenTypeShapeProvider. The GetShape_List_* lookups take a runtime Type and
 * return the matching list shape only when it is exactly one closed List<T>; otherwise they return
 * null, so a caller can try several of them in turn. The parameterless GetShape_* accessors return
 * strongly typed shapes for primitives and enums, and the numbered variants read the same
 * properties as their unnumbered forms. The static __Set_* factories use reflection to bind
 * delegates to PaginatedResult<T> property setters, including non-public ones.
 */
#nullable enable

#pragma warning disable CS1591
#pragma warning disable CS8669

namespace PolyType.SourceGenerator
{
  internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
  {
    /// <summary>
    /// NoInlining stops the JIT from folding this lookup into its caller, so each GetShape_List_*
    /// method stays a separate call. This method returns List_Lot only for List&lt;Lot&gt; itself.
    /// A subclass of List&lt;Lot&gt;, an IList&lt;Lot&gt; or a List&lt;object&gt; gives null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private global::PolyType.ITypeShape? GetShape_List_Lot(global::System.Type type)
    {
      // The check is Type equality against one closed generic type, so assignability is never
      // considered. Only typeof(List<Lot>) passes. A null argument compares unequal, so the method
      // returns null rather than throwing.
      if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>))
        return null;
      
      // The match has been confirmed, so the value held in List_Lot can be returned as a plain
      // ITypeShape without further checks.
      return List_Lot;
    }

    /// <summary>
    /// This is the same exact-match pattern for List&lt;Vehicle&gt;. For example, passing
    /// typeof(List&lt;Vehicle&gt;) yields List_Vehicle, and passing typeof(List&lt;Lot&gt;) yields
    /// null, so the caller can move on to another lookup.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private global::PolyType.ITypeShape? GetShape_List_Vehicle(global::System.Type type)
    {
      // The element type must be Shared.Common.Entities.Vehicle exactly. A Vehicle type from any
      // other namespace is a different Type and fails this check.
      if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>))
        return null;
      
      // This returns the shape held in List_Vehicle. The declared return type is the non-generic
      // ITypeShape, so callers that need ITypeShape<List<Vehicle>> must cast.
      return List_Vehicle;
    }

    /// <summary>
    /// This matches List&lt;Product&gt; only. A null result means "not this type", not an error, so
    /// callers must handle null rather than expect an exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private global::PolyType.ITypeShape? GetShape_List_Product(global::System.Type type)
    {
      // Passing typeof(List<Product>) makes this condition false and falls through to the return.
      // Any other Type, including null, returns null here.
      if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>))
        return null;
      
      // This returns the List_Product shape unchanged and does no further work after the type
      // check.
      return List_Product;
    }

    /// <summary>
    /// This is the exact-match lookup for List&lt;Terminal&gt;. Like the other list lookups it
    /// touches no state besides reading List_Terminal, so it can be called in any order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private global::PolyType.ITypeShape? GetShape_List_Terminal(global::System.Type type)
    {
      // Comparing against the closed type List<Terminal> means a Type for the open generic List<>
      // never matches.
      if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>))
        return null;
      
      // This is reached only when the argument is typeof(List<Terminal>).
      return List_Terminal;
    }

    /// <summary>
    /// This is the exact-match lookup for List&lt;ProductionState&gt; and follows the same
    /// null-on-mismatch rule as the other lookups.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private global::PolyType.ITypeShape? GetShape_List_ProductionState(global::System.Type type)
    {
      // The comparison is by identity of the runtime Type, so a List<ProductionState> loaded from
      // a different assembly context would not match.
      if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionState>))
        return null;
      
      // This returns the shape held in List_ProductionState.
      return List_ProductionState;
    }

    /// <summary>
    /// This lookup targets List&lt;StockLevel&gt;, whose element type lives in
    /// Shared.Common.ValueObjects rather than Shared.Common.Entities like the other list elements.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private global::PolyType.ITypeShape? GetShape_List_StockLevel(global::System.Type type)
    {
      // If StockLevel moves to another namespace, this typeof must name the new location, or the
      // comparison no longer refers to the same type.
      if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.StockLevel>))
        return null;
      
      // This returns the shape held in List_StockLevel when the exact type matched.
      return List_StockLevel;
    }

    /// <summary>
    /// This is the exact-match lookup for List&lt;PackSpecProduct&gt;, which is distinct from
    /// List&lt;Product&gt;. Passing typeof(List&lt;Product&gt;) here returns null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private global::PolyType.ITypeShape? GetShape_List_PackSpecProduct(global::System.Type type)
    {
      // Only the closed type List<PackSpecProduct> passes this guard.
      if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>))
        return null;
      
      // This returns the shape held in List_PackSpecProduct.
      return List_PackSpecProduct;
    }

    /// <summary>
    /// This typed accessor returns the DateTime property as ITypeShape&lt;DateTime&gt;, so callers
    /// get the generic shape without casting. It does no lookup and never returns null by its own
    /// logic.
    /// </summary>
    private global::PolyType.ITypeShape<global::System.DateTime> GetShape_DateTime() => DateTime;

    /// <summary>
    /// This returns the Boolean shape typed for bool.
    /// </summary>
    private global::PolyType.ITypeShape<bool> GetShape_Boolean() => Boolean;

    /// <summary>
    /// The StockMovementType enum comes from Data.Entities.Enums, a different namespace from the
    /// Shared.Common.Enums used by InfeedTypeCode and EggProducerTypeCode.
    /// </summary>
    private global::PolyType.ITypeShape<global::Data.Entities.Enums.StockMovementType> GetShape_StockMovementType() => StockMovementType;

    /// <summary>
    /// This returns the shape for long, held in Int64.
    /// </summary>
    private global::PolyType.ITypeShape<long> GetShape_Int64() => Int64;

    /// <summary>
    /// UomType is another enum from Data.Entities.Enums, and this returns its shape as
    /// ITypeShape&lt;UomType&gt;.
    /// </summary>
    private global::PolyType.ITypeShape<global::Data.Entities.Enums.UomType> GetShape_UomType() => UomType;

    /// <summary>
    /// This returns the decimal shape. GetShape_Decimal_1 reads the same Decimal property, so both
    /// accessors return the same value.
    /// </summary>
    private global::PolyType.ITypeShape<decimal> GetShape_Decimal() => Decimal;

    /// <summary>
    /// This returns the int shape held in Int32. It is the base form of the fourteen numbered Int32
    /// accessors below, all of which read the same property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32() => Int32;

    /// <summary>
    /// InfeedTypeCode is an enum from Shared.Common.Enums, and this accessor returns its typed
    /// shape.
    /// </summary>
    private global::PolyType.ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> GetShape_InfeedTypeCode() => InfeedTypeCode;

    /// <summary>
    /// This returns the Guid shape. GetShape_Guid_1 and GetShape_Guid_2 read the same Guid
    /// property.
    /// </summary>
    private global::PolyType.ITypeShape<global::System.Guid> GetShape_Guid() => Guid;

    /// <summary>
    /// This returns the typed shape for the EggProducerTypeCode enum.
    /// </summary>
    private global::PolyType.ITypeShape<global::Shared.Common.Enums.EggProducerTypeCode> GetShape_EggProducerTypeCode() => EggProducerTypeCode;

    /// <summary>
    /// This returns the shape for object itself, typed as ITypeShape&lt;object&gt;.
    /// </summary>
    private global::PolyType.ITypeShape<object> GetShape_Object() => Object;

    /// <summary>
    /// This returns the string shape. GetShape_String_1 and GetShape_String_2 read the same String
    /// property.
    /// </summary>
    private global::PolyType.ITypeShape<string> GetShape_String() => String;

    /// <summary>
    /// This returns the shape for byte held in Byte.
    /// </summary>
    private global::PolyType.ITypeShape<byte> GetShape_Byte() => Byte;

    /// <summary>
    /// This numbered accessor reads the same Guid property as GetShape_Guid, so callers see the
    /// same value through either name. The two diverge only if one body is changed.
    /// </summary>
    private global::PolyType.ITypeShape<global::System.Guid> GetShape_Guid_1() => Guid;

    /// <summary>
    /// This reads the same Decimal property as GetShape_Decimal.
    /// </summary>
    private global::PolyType.ITypeShape<decimal> GetShape_Decimal_1() => Decimal;

    /// <summary>
    /// This reads the same String property as GetShape_String.
    /// </summary>
    private global::PolyType.ITypeShape<string> GetShape_String_1() => String;

    /// <summary>
    /// This is a second numbered alias of the String property. Editing it alone would make callers
    /// of this name see a different shape from callers of GetShape_String.
    /// </summary>
    private global::PolyType.ITypeShape<string> GetShape_String_2() => String;

    /// <summary>
    /// This reads the same Guid property as GetShape_Guid and GetShape_Guid_1.
    /// </summary>
    private global::PolyType.ITypeShape<global::System.Guid> GetShape_Guid_2() => Guid;

    /// <summary>
    /// GetShape_Int32_1 through GetShape_Int32_14 each return the Int32 property, so all fifteen
    /// int accessors yield the same value.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_1() => Int32;

    /// <summary>
    /// This reads Int32 like the other numbered int accessors.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_2() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_3() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_4() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_5() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_6() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_7() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_8() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_9() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_10() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_11() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_12() => Int32;

    /// <summary>
    /// This reads the same Int32 property.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_13() => Int32;

    /// <summary>
    /// This is the last numbered int accessor, and it also returns Int32.
    /// </summary>
    private global::PolyType.ITypeShape<int> GetShape_Int32_14() => Int32;

    /// <summary>
    /// This builds a setter delegate for TotalItems on PaginatedResult&lt;PackSpec&gt;. GetMethod
    /// searches public and non-public instance methods for the accessor named set_TotalItems, so a
    /// private or internal setter is still found. CreateDelegate is given no target, so it yields
    /// an open instance delegate that takes the instance first. For example, calling the result
    /// with (page, 42) runs page.set_TotalItems(42). Each call repeats the reflection lookup and
    /// returns a new delegate. If no such setter exists, GetMethod returns null despite the '!',
    /// and CreateDelegate throws.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int> __Set_Shared_Common_PaginatedResult_TotalItems() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetMethod("set_TotalItems", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This is the same pattern for PageSize on PaginatedResult&lt;PackSpec&gt;. The int delegate
    /// parameter must match the setter's parameter, or CreateDelegate throws ArgumentException.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int> __Set_Shared_Common_PaginatedResult_PageSize() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetMethod("set_PageSize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the TotalPages setter of PaginatedResult&lt;PackSpec&gt; as an Action taking the
    /// instance and the new int value.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int> __Set_Shared_Common_PaginatedResult_TotalPages() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetMethod("set_TotalPages", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the CurrentPage setter of PaginatedResult&lt;PackSpec&gt;. Renaming the property
    /// changes the accessor name and makes the string "set_CurrentPage" fail to resolve at run
    /// time, not at compile time.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int> __Set_Shared_Common_PaginatedResult_CurrentPage() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetMethod("set_CurrentPage", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the Items setter of PaginatedResult&lt;PackSpec&gt;, whose value parameter is
    /// List&lt;PackSpec&gt;. If the property type changes so that the setter no longer accepts that
    /// list type, binding fails with ArgumentException when this factory runs.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>> __Set_Shared_Common_PaginatedResult_Items() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpec>>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.PackSpec>).GetMethod("set_Items", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// The _1 suffix marks the UOM group. Each closed PaginatedResult&lt;T&gt; gets its own set of
    /// five factories, because a delegate bound to the PackSpec setter cannot be invoked on a
    /// PaginatedResult&lt;UOM&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int> __Set_Shared_Common_PaginatedResult_TotalItems_1() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetMethod("set_TotalItems", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the PageSize setter of PaginatedResult&lt;UOM&gt; as an open instance delegate.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int> __Set_Shared_Common_PaginatedResult_PageSize_1() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetMethod("set_PageSize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the TotalPages setter of PaginatedResult&lt;UOM&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int> __Set_Shared_Common_PaginatedResult_TotalPages_1() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetMethod("set_TotalPages", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the CurrentPage setter of PaginatedResult&lt;UOM&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int> __Set_Shared_Common_PaginatedResult_CurrentPage_1() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetMethod("set_CurrentPage", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the Items setter of PaginatedResult&lt;UOM&gt;, typed to accept a
    /// List&lt;UOM&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>> __Set_Shared_Common_PaginatedResult_Items_1() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.UOM>).GetMethod("set_Items", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// The _2 suffix marks the Employee group and covers the same five setters. It starts with
    /// TotalItems on PaginatedResult&lt;Employee&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int> __Set_Shared_Common_PaginatedResult_TotalItems_2() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>).GetMethod("set_TotalItems", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the PageSize setter of PaginatedResult&lt;Employee&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int> __Set_Shared_Common_PaginatedResult_PageSize_2() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>).GetMethod("set_PageSize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the TotalPages setter of PaginatedResult&lt;Employee&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int> __Set_Shared_Common_PaginatedResult_TotalPages_2() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>).GetMethod("set_TotalPages", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the CurrentPage setter of PaginatedResult&lt;Employee&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int> __Set_Shared_Common_PaginatedResult_CurrentPage_2() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>).GetMethod("set_CurrentPage", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the Items setter of PaginatedResult&lt;Employee&gt;, typed to accept a
    /// List&lt;Employee&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>> __Set_Shared_Common_PaginatedResult_Items_2() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Employee>).GetMethod("set_Items", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// The _3 suffix marks the User group, starting with the TotalItems setter of
    /// PaginatedResult&lt;User&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int> __Set_Shared_Common_PaginatedResult_TotalItems_3() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetMethod("set_TotalItems", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the PageSize setter of PaginatedResult&lt;User&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int> __Set_Shared_Common_PaginatedResult_PageSize_3() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetMethod("set_PageSize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the TotalPages setter of PaginatedResult&lt;User&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int> __Set_Shared_Common_PaginatedResult_TotalPages_3() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetMethod("set_TotalPages", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the CurrentPage setter of PaginatedResult&lt;User&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int> __Set_Shared_Common_PaginatedResult_CurrentPage_3() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetMethod("set_CurrentPage", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the Items setter of PaginatedResult&lt;User&gt;, typed to accept a
    /// List&lt;User&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, global::System.Collections.Generic.List<global::Shared.Common.Entities.User>> __Set_Shared_Common_PaginatedResult_Items_3() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>, global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.User>).GetMethod("set_Items", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// The _4 suffix marks the EggGrader group, starting with the TotalItems setter of
    /// PaginatedResult&lt;EggGrader&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int> __Set_Shared_Common_PaginatedResult_TotalItems_4() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>).GetMethod("set_TotalItems", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the PageSize setter of PaginatedResult&lt;EggGrader&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int> __Set_Shared_Common_PaginatedResult_PageSize_4() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>).GetMethod("set_PageSize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the TotalPages setter of PaginatedResult&lt;EggGrader&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int> __Set_Shared_Common_PaginatedResult_TotalPages_4() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>).GetMethod("set_TotalPages", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the CurrentPage setter of PaginatedResult&lt;EggGrader&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int> __Set_Shared_Common_PaginatedResult_CurrentPage_4() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>).GetMethod("set_CurrentPage", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the Items setter of PaginatedResult&lt;EggGrader&gt;, typed to accept a
    /// List&lt;EggGrader&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>> __Set_Shared_Common_PaginatedResult_Items_4() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>).GetMethod("set_Items", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// The _5 suffix marks the Location group, starting with the TotalItems setter of
    /// PaginatedResult&lt;Location&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int> __Set_Shared_Common_PaginatedResult_TotalItems_5() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetMethod("set_TotalItems", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the PageSize setter of PaginatedResult&lt;Location&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int> __Set_Shared_Common_PaginatedResult_PageSize_5() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetMethod("set_PageSize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the TotalPages setter of PaginatedResult&lt;Location&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int> __Set_Shared_Common_PaginatedResult_TotalPages_5() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetMethod("set_TotalPages", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the CurrentPage setter of PaginatedResult&lt;Location&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int> __Set_Shared_Common_PaginatedResult_CurrentPage_5() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetMethod("set_CurrentPage", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the Items setter of PaginatedResult&lt;Location&gt;, typed to accept a
    /// List&lt;Location&gt;.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>> __Set_Shared_Common_PaginatedResult_Items_5() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetMethod("set_Items", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// The _6 suffix marks the Series group, starting with the TotalItems setter of
    /// PaginatedResult&lt;Series&gt;. As with every factory here, the delegate is rebuilt on each
    /// call, so callers that set many instances should keep the returned delegate.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int> __Set_Shared_Common_PaginatedResult_TotalItems_6() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetMethod("set_TotalItems", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);

    /// <summary>
    /// This binds the PageSize setter of PaginatedResult&lt;Series&gt;. Invoking it with (page, 25)
    /// sets that instance's PageSize to 25.
    /// </summary>
    internal static global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int> __Set_Shared_Common_PaginatedResult_PageSize_6() => (global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>, int>), typeof(global::Shared.Common.PaginatedResult<global::Shared.Common.Entities.Series>).GetMethod("set_PageSize", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public)!);
  }
}
