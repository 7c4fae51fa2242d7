/*
 * Describes the shape of the StockLevel value object to PolyType's source-generated model, so that
 * serializers and other shape consumers can read, write and build StockLevel instances without
 * reflection. One method lists the ten properties, each with a getter and, except for Name, a
 * setter. The other method describes how to build an instance: nine arguments are gathered into a
 * small argument state, then copied into an object initializer. The constructor side fills exactly
 * the nine settable properties, so each argument slot corresponds to one settable property. Name
 * is read back only after construction.
 */
#pragma warning disable
#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a fresh array of property shapes on each call, one per public StockLevel
        /// property. Position runs from 0 to 9 in declaration order. Consumers read and write
        /// values through the strongly typed Getter and Setter delegates rather than through
        /// reflection.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockLevel()
        {
            // Each entry's two type arguments are the declaring type and the property type, so the
            // delegates stay strongly typed. No boxing occurs, even for the three decimal
            // properties.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Product>
                {
                    // Product is flagged non-nullable on both the read and the write side, which
                    // tells shape consumers that null is not an expected value here.
                    Position = 0,
                    Name = "Product",
                    DeclaringType = StockLevel,
                    PropertyType = Product,
                    Getter = static (ref obj) => obj.Product,
                    Setter = static (ref obj, value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.ProductPackaging>
                {
                    // ProductPackaging omits both non-nullable flags, unlike Product and Location,
                    // so consumers treat it as optional and may read or write null for it.
                    Position = 1,
                    Name = "ProductPackaging",
                    DeclaringType = StockLevel,
                    PropertyType = ProductPackaging,
                    Getter = static (ref obj) => obj.ProductPackaging,
                    Setter = static (ref obj, value) => obj.ProductPackaging = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductPackaging), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Location>
                {
                    // Location is non-nullable in both directions, like Product.
                    Position = 2,
                    Name = "Location",
                    DeclaringType = StockLevel,
                    PropertyType = Location,
                    Getter = static (ref obj) => obj.Location,
                    Setter = static (ref obj, value) => obj.Location = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Location", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.HandlingUnit>
                {
                    // HandlingUnit has no non-nullable flags, so null is an accepted value.
                    Position = 3,
                    Name = "HandlingUnit",
                    DeclaringType = StockLevel,
                    PropertyType = HandlingUnit,
                    Getter = static (ref obj) => obj.HandlingUnit,
                    Setter = static (ref obj, value) => obj.HandlingUnit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.HandlingUnit), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.Lot>
                {
                    // Lot is also left without non-nullable flags, so null is allowed.
                    Position = 4,
                    Name = "Lot",
                    DeclaringType = StockLevel,
                    PropertyType = Lot,
                    Getter = static (ref obj) => obj.Lot,
                    Setter = static (ref obj, value) => obj.Lot = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Lot", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Lot), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::Shared.Common.Entities.UOM>
                {
                    // UOM is non-nullable, and its setter and getter are both public.
                    Position = 5,
                    Name = "UOM",
                    DeclaringType = StockLevel,
                    PropertyType = UOM,
                    Getter = static (ref obj) => obj.UOM,
                    Setter = static (ref obj, value) => obj.UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::System.Decimal>
                {
                    // Quantity and the two decimal properties after it are value types, so their
                    // non-nullable flags are always set.
                    Position = 6,
                    Name = "Quantity",
                    DeclaringType = StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => obj.Quantity,
                    Setter = static (ref obj, value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Decimal), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::System.Decimal>
                {
                    // Available sits at position 7, but in the constructor's argument tuple it
                    // lives in the nested pair as Item8.Item1, not as a top-level item.
                    Position = 7,
                    Name = "Available",
                    DeclaringType = StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => obj.Available,
                    Setter = static (ref obj, value) => obj.Available = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Available", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Decimal), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::System.Decimal>
                {
                    // UOMFactor is position 8 and maps to Item8.Item2 of the constructor's
                    // argument tuple. It is the last settable property.
                    Position = 8,
                    Name = "UOMFactor",
                    DeclaringType = StockLevel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => obj.UOMFactor,
                    Setter = static (ref obj, value) => obj.UOMFactor = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOMFactor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Decimal), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevel, global::System.String>
                {
                    // Name has only a Getter and a getter-side non-nullable flag. With no Setter,
                    // consumers can read it but never assign it, and it has no slot in the
                    // constructor's argument tuple. MemberInfoFactory still resolves it lazily by
                    // name, binding flags, return type and an empty index list, which rules out
                    // indexers.
                    Position = 9,
                    Name = "Name",
                    DeclaringType = StockLevel,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Name,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes construction as a parameterless constructor followed by property assignments.
        /// Values flow from ParametersFactory's parameter shapes into an argument state, and from
        /// there into ParameterizedConstructor.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockLevel()
        {
            // The argument tuple has eight top-level items, and the last one is itself a pair of
            // decimals. This gives nine values in total: six entities, then Quantity, then
            // Available and UOMFactor nested together.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.ValueObjects.StockLevel, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, (global::System.Decimal, global::System.Decimal))>>
            {
                // ArgumentStateConstructor starts each build from a default tuple with a count of
                // 9 and the required-members mask. Every slot begins at its default value until a
                // consumer writes it.
                DeclaringType = StockLevel,
                ParametersFactory = __CreateConstructorParameters_StockLevel,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, (global::System.Decimal, global::System.Decimal))>(default, 9, __RequiredMembersMask_StockLevel),
                ParameterizedConstructor = static (ref state) => new global::Shared.Common.ValueObjects.StockLevel
                {
                    // Each slot is copied to its matching property. For example, argument index 7
                    // is read through Item8.Item1 and assigned to Available, and index 8 is read
                    // through Item8.Item2 and assigned to UOMFactor. MethodBaseFactory looks up
                    // the constructor with empty parameter types, matching the parameterless call
                    // used in this initializer.
                    Product = state.Arguments.Item1,
                    ProductPackaging = state.Arguments.Item2,
                    Location = state.Arguments.Item3,
                    HandlingUnit = state.Arguments.Item4,
                    Lot = state.Arguments.Item5,
                    UOM = state.Arguments.Item6,
                    Quantity = state.Arguments.Item7,
                    Available = state.Arguments.Item8.Item1,
                    UOMFactor = state.Arguments.Item8.Item2,
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
#pragma warning restore
