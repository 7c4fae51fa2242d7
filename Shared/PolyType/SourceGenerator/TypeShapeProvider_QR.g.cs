namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.2.1+ac6dc95871")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public override ITypeShape GetTypeShape(global::System.Type type)
        {
            switch (type?.ToString())
            {
                case @"System.Nullable`1[System.DateTime]":
                    return this.Create_Nullable_DateTime(type);
                case @"System.Nullable`1[Shared.Common.Enums.EggProducerTypeCode]":
                    return this.Create_Nullable_EggProducerTypeCode(type);
                case @"System.Nullable`1[System.Int64]":
                    return this.Create_Nullable_Int64(type);
                case @"System.Nullable`1[System.Decimal]":
                    return this.Create_Nullable_Decimal(type);
                case @"System.Nullable`1[System.Int32]":
                    return this.Create_Nullable_Int32(type);
                case @"System.Nullable`1[Data.Entities.Enums.StockMovementType]":
                    return this.Create_Nullable_StockMovementType(type);
                case @"System.Nullable`1[System.Guid]":
                    return this.Create_Nullable_Guid(type);
                case @"System.Nullable`1[Shared.Common.Enums.InfeedTypeCode]":
                    return this.Create_Nullable_InfeedTypeCode(type);
                case @"Shared.Common.Entities.LocationType":
                    return this.Create_LocationType(type);
                case @"System.DateTime":
                    return this.Create_DateTime(type);
                case @"Shared.Common.Entities.BOMLine":
                    return this.Create_BOMLine(type);
                case @"Shared.Common.ValueObjects.CarrierType":
                    return this.Create_CarrierType(type);
                case @"Shared.Common.Entities.Country":
                    return this.Create_Country(type);
                case @"Shared.Common.Entities.EggGraderLayingHouse":
                    return this.Create_EggGraderLayingHouse(type);
                case @"Shared.Common.Entities.ProductEggSizeMapping":
                    return this.Create_ProductEggSizeMapping(type);
                case @"Shared.Common.Entities.ProductPackaging":
                    return this.Create_ProductPackaging(type);
                case @"Shared.Common.Entities.EggGraderEquipmentConsumable":
                    return this.Create_EggGraderEquipmentConsumable(type);
                case @"Shared.Common.Entities.DocumentStatus":
                    return this.Create_DocumentStatus(type);
                case @"Shared.Common.Entities.ProductionRunSupply":
                    return this.Create_ProductionRunSupply(type);
                case @"Shared.Common.Entities.EggGraderProduct":
                    return this.Create_EggGraderProduct(type);
                case @"Shared.Common.Entities.ProductionRunSupplyBatch":
                    return this.Create_ProductionRunSupplyBatch(type);
                case @"Shared.Common.Entities.HandlingUnitType":
                    return this.Create_HandlingUnitType(type);
                case @"Shared.Common.Enums.DocumentLineType":
                    return this.Create_DocumentLineType(type);
                case @"Shared.Common.Entities.Supplier":
                    return this.Create_Supplier(type);
                case @"Shared.Common.Entities.Vehicle":
                    return this.Create_Vehicle(type);
                case @"Shared.Common.Entities.PackSpecLevel":
                    return this.Create_PackSpecLevel(type);
                case @"System.Double":
                    return this.Create_Double(type);
                case @"Shared.Common.Entities.DocumentType":
                    return this.Create_DocumentType(type);
                case @"Shared.Common.Entities.DocumentStatusChange":
                    return this.Create_DocumentStatusChange(type);
                case @"Shared.Common.Entities.Document":
                    return this.Create_Document(type);
                case @"Shared.Common.Enums.PackSpecMaterialType":
                    return this.Create_PackSpecMaterialType(type);
                case @"Shared.Common.Entities.ProductPackagingLine":
                    return this.Create_ProductPackagingLine(type);
                case @"Shared.Common.Entities.EggGraderEquipment":
                    return this.Create_EggGraderEquipment(type);
                case @"Shared.Common.Entities.UOMCategory":
                    return this.Create_UOMCategory(type);
                case @"Shared.Common.Entities.PackagingMaterialAllocation":
                    return this.Create_PackagingMaterialAllocation(type);
                case @"Shared.Common.Entities.DocumentLine":
                    return this.Create_DocumentLine(type);
                case @"Shared.Common.ValueObjects.EggProducerType":
                    return this.Create_EggProducerType(type);
                case @"System.Boolean":
                    return this.Create_Boolean(type);
                case @"Shared.Common.ValueObjects.OperationType":
                    return this.Create_OperationType(type);
                case @"Shared.Common.Entities.ProductionRunProductBatch":
                    return this.Create_ProductionRunProductBatch(type);
                case @"System.UInt64":
                    return this.Create_UInt64(type);
                case @"Shared.Common.Entities.UOM":
                    return this.Create_UOM(type);
                case @"Shared.Common.Enums.HandlingUnitIdentifierScheme":
                    return this.Create_HandlingUnitIdentifierScheme(type);
                case @"Shared.Common.Entities.SupplierProductType":
                    return this.Create_SupplierProductType(type);
                case @"Shared.Common.Entities.Lot":
                    return this.Create_Lot(type);
                case @"Shared.Common.Entities.PackSpec":
                    return this.Create_PackSpec(type);
                case @"Shared.Common.Entities.Driver":
                    return this.Create_Driver(type);
                case @"Shared.Common.Enums.OperationTypeCode":
                    return this.Create_OperationTypeCode(type);
                case @"Shared.Common.Entities.TerminalPrinter":
                    return this.Create_TerminalPrinter(type);
                case @"Shared.Common.Entities.ProductionBatch":
                    return this.Create_ProductionBatch(type);
                case @"Shared.Common.Entities.TerminalTemplateScreen":
                    return this.Create_TerminalTemplateScreen(type);
                case @"Shared.Common.Entities.EggGrade":
                    return this.Create_EggGrade(type);
                case @"Shared.Common.Entities.PackSpecOperationType":
                    return this.Create_PackSpecOperationType(type);
                case @"Shared.Common.Entities.Series":
                    return this.Create_Series(type);
                case @"Shared.Common.Entities.CustomerAddress":
                    return this.Create_CustomerAddress(type);
                case @"Shared.Common.Entities.LotType":
                    return this.Create_LotType(type);
                case @"Shared.Common.Entities.Customer":
                    return this.Create_Customer(type);
                case @"Shared.Common.Entities.TerminalDocumentTemplateRule":
                    return this.Create_TerminalDocumentTemplateRule(type);
                case @"Shared.Common.Enums.EggProducerTypeCode":
                    return this.Create_EggProducerTypeCode(type);
                case @"Shared.Common.Entities.DocumentTypeDocumentStatusMapping":
                    return this.Create_DocumentTypeDocumentStatusMapping(type);
                case @"Shared.Common.Entities.Product":
                    return this.Create_Product(type);
                case @"Shared.Common.Entities.TerminalTemplate":
                    return this.Create_TerminalTemplate(type);
                case @"Shared.Common.Entities.EggProductionSystem":
                    return this.Create_EggProductionSystem(type);
                case @"Shared.Common.Entities.EggGraderType":
                    return this.Create_EggGraderType(type);
                case @"System.String":
                    return this.Create_String(type);
                case @"Shared.Common.Entities.HandlingUnitProduct":
                    return this.Create_HandlingUnitProduct(type);
                case @"System.Int64":
                    return this.Create_Int64(type);
                case @"Shared.Common.Entities.EggSize":
                    return this.Create_EggSize(type);
                case @"Shared.Common.Entities.ProductionRunSupplyStatus":
                    return this.Create_ProductionRunSupplyStatus(type);
                case @"Shared.Common.Entities.TradeLot":
                    return this.Create_TradeLot(type);
                case @"Shared.Common.Enums.CarrierTypeCode":
                    return this.Create_CarrierTypeCode(type);
                case @"Data.Entities.Enums.UomType":
                    return this.Create_UomType(type);
                case @"Shared.Common.Entities.ProductUom":
                    return this.Create_ProductUom(type);
                case @"Shared.Common.Entities.Carrier":
                    return this.Create_Carrier(type);
                case @"Shared.Common.Entities.PackSpecMaterial":
                    return this.Create_PackSpecMaterial(type);
                case @"Shared.Common.Entities.Location":
                    return this.Create_Location(type);
                case @"Shared.Common.Entities.BOM":
                    return this.Create_BOM(type);
                case @"System.Decimal":
                    return this.Create_Decimal(type);
                case @"System.Int32":
                    return this.Create_Int32(type);
                case @"Shared.Common.Entities.PackSpecProduct":
                    return this.Create_PackSpecProduct(type);
                case @"Shared.Common.Entities.TerminalScreen":
                    return this.Create_TerminalScreen(type);
                case @"Data.Entities.Enums.StockMovementType":
                    return this.Create_StockMovementType(type);
                case @"Shared.Common.Entities.DocumentLineAllocation":
                    return this.Create_DocumentLineAllocation(type);
                case @"Shared.Common.Entities.TerminalType":
                    return this.Create_TerminalType(type);
                case @"Shared.Common.Entities.ProductionRunProduct":
                    return this.Create_ProductionRunProduct(type);
                case @"Shared.Common.Entities.ProductHandlingUnitTypeMapping":
                    return this.Create_ProductHandlingUnitTypeMapping(type);
                case @"Shared.Common.Entities.EggGrader":
                    return this.Create_EggGrader(type);
                case @"Shared.Common.Entities.User":
                    return this.Create_User(type);
                case @"Shared.Common.Entities.PackSpecWarehouse":
                    return this.Create_PackSpecWarehouse(type);
                case @"Shared.Common.Enums.PropertyRequirement":
                    return this.Create_PropertyRequirement(type);
                case @"System.Guid":
                    return this.Create_Guid(type);
                case @"Shared.Common.Entities.StockTrackingType":
                    return this.Create_StockTrackingType(type);
                case @"Shared.Common.Entities.SupplierLayingHouse":
                    return this.Create_SupplierLayingHouse(type);
                case @"Shared.Common.Entities.Employee":
                    return this.Create_Employee(type);
                case @"Shared.Common.Entities.HandlingUnit":
                    return this.Create_HandlingUnit(type);
                case @"Shared.Common.Entities.ProductType":
                    return this.Create_ProductType(type);
                case @"Shared.Common.Entities.ProductionRun":
                    return this.Create_ProductionRun(type);
                case @"Shared.Common.Enums.InfeedTypeCode":
                    return this.Create_InfeedTypeCode(type);
                case @"Shared.Common.Entities.ProductionRunBox":
                    return this.Create_ProductionRunBox(type);
                case @"Shared.Common.Entities.ProductSupplier":
                    return this.Create_ProductSupplier(type);
                case @"Shared.Common.Entities.ProductionRunStatus":
                    return this.Create_ProductionRunStatus(type);
                case @"Shared.Common.Entities.ProductionState":
                    return this.Create_ProductionState(type);
                case @"Shared.Common.Entities.EggGraderProductMapping":
                    return this.Create_EggGraderProductMapping(type);
                case @"Shared.Common.Enums.CustomerAddressTypeCode":
                    return this.Create_CustomerAddressTypeCode(type);
                case @"Shared.Common.Entities.EggDefect":
                    return this.Create_EggDefect(type);
                case @"Shared.Common.Entities.DocumentProductionBatch":
                    return this.Create_DocumentProductionBatch(type);
                case @"Shared.Common.Entities.Terminal":
                    return this.Create_Terminal(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.BOMLine]":
                    return this.Create_List_BOMLine(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderLayingHouse]":
                    return this.Create_List_EggGraderLayingHouse(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductEggSizeMapping]":
                    return this.Create_List_ProductEggSizeMapping(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackaging]":
                    return this.Create_List_ProductPackaging(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipmentConsumable]":
                    return this.Create_List_EggGraderEquipmentConsumable(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupply]":
                    return this.Create_List_ProductionRunSupply(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProduct]":
                    return this.Create_List_EggGraderProduct(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyBatch]":
                    return this.Create_List_ProductionRunSupplyBatch(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecLevel]":
                    return this.Create_List_PackSpecLevel(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatusChange]":
                    return this.Create_List_DocumentStatusChange(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.Document]":
                    return this.Create_List_Document(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackagingLine]":
                    return this.Create_List_ProductPackagingLine(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipment]":
                    return this.Create_List_EggGraderEquipment(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.PackagingMaterialAllocation]":
                    return this.Create_List_PackagingMaterialAllocation(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLine]":
                    return this.Create_List_DocumentLine(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProductBatch]":
                    return this.Create_List_ProductionRunProductBatch(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.UOM]":
                    return this.Create_List_UOM(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.SupplierProductType]":
                    return this.Create_List_SupplierProductType(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalPrinter]":
                    return this.Create_List_TerminalPrinter(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionBatch]":
                    return this.Create_List_ProductionBatch(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplateScreen]":
                    return this.Create_List_TerminalTemplateScreen(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecOperationType]":
                    return this.Create_List_PackSpecOperationType(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.CustomerAddress]":
                    return this.Create_List_CustomerAddress(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalDocumentTemplateRule]":
                    return this.Create_List_TerminalDocumentTemplateRule(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentTypeDocumentStatusMapping]":
                    return this.Create_List_DocumentTypeDocumentStatusMapping(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.Product]":
                    return this.Create_List_Product(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitProduct]":
                    return this.Create_List_HandlingUnitProduct(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductUom]":
                    return this.Create_List_ProductUom(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecMaterial]":
                    return this.Create_List_PackSpecMaterial(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.Location]":
                    return this.Create_List_Location(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.BOM]":
                    return this.Create_List_BOM(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecProduct]":
                    return this.Create_List_PackSpecProduct(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLineAllocation]":
                    return this.Create_List_DocumentLineAllocation(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProduct]":
                    return this.Create_List_ProductionRunProduct(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]":
                    return this.Create_List_ProductHandlingUnitTypeMapping(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecWarehouse]":
                    return this.Create_List_PackSpecWarehouse(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.SupplierLayingHouse]":
                    return this.Create_List_SupplierLayingHouse(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunBox]":
                    return this.Create_List_ProductionRunBox(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductSupplier]":
                    return this.Create_List_ProductSupplier(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductMapping]":
                    return this.Create_List_EggGraderProductMapping(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentProductionBatch]":
                    return this.Create_List_DocumentProductionBatch(type);
                case @"System.Collections.Generic.List`1[Shared.Common.Entities.Terminal]":
                    return this.Create_List_Terminal(type);
                default:
                    return null;
            }
        }

        private const global::System.Reflection.BindingFlags __BindingFlags_Instance_All = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
        private const global::System.Reflection.BindingFlags __BindingFlags_All = __BindingFlags_Instance_All | global::System.Reflection.BindingFlags.Static;
        private TypeShapeProvider_QR()
        {
        }

        private T __Init_Singleton<T>(ref T field, T value) where T : class
        {
            T result = global::System.Threading.Interlocked.CompareExchange(ref field, value, null);
            return result is null ? value : result;
        }

        private ITypeShape<global::System.Nullable<global::System.DateTime>> __Nullable_DateTime;
        public ITypeShape<global::System.Nullable<global::System.DateTime>> Nullable_DateTime => __Nullable_DateTime ?? this.__Init_Singleton(ref __Nullable_DateTime, __Create_Nullable_DateTime());
        private ITypeShape<global::System.Nullable<global::System.DateTime>> __Create_Nullable_DateTime()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Nullable<global::System.DateTime>, global::System.DateTime>
            {
                ElementTypeFactory = () => this.DateTime,
                NoneConstructor = () => default,
                SomeConstructor = (global::System.DateTime t) => t,
                Deconstructor = static (global::System.Nullable<global::System.DateTime> optional, out global::System.DateTime value) =>
                {
                    if (optional.HasValue)
                    {
                        value = optional.GetValueOrDefault();
                        return true;
                    }

                    value = default;
                    return false;
                },
            };

            result.Provider = this;
            return result;
        }

        private ITypeShape<global::System.Nullable<global::Shared.Common.Enums.EggProducerTypeCode>> __Nullable_EggProducerTypeCode;
        public ITypeShape<global::System.Nullable<global::Shared.Common.Enums.EggProducerTypeCode>> Nullable_EggProducerTypeCode => __Nullable_EggProducerTypeCode ?? this.__Init_Singleton(ref __Nullable_EggProducerTypeCode, __Create_Nullable_EggProducerTypeCode());

        private ITypeShape<global::System.Nullable<global::System.Int64>> __Nullable_Int64;
        private ITypeShape<global::System.Nullable<global::System.Decimal>> __Nullable_Decimal;
        private ITypeShape<global::System.Nullable<global::System.Int32>> __Nullable_Int32;
        private ITypeShape<global::System.Nullable<global::Data.Entities.Enums.StockMovementType>> __Nullable_StockMovementType;
        private ITypeShape<global::System.Nullable<global::System.Guid>> __Nullable_Guid;
        private ITypeShape<global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>> __Nullable_InfeedTypeCode;
        private ITypeShape<global::Shared.Common.Entities.LocationType> __LocationType;
        private ITypeShape<global::System.DateTime> __DateTime;
        private ITypeShape<global::Shared.Common.Entities.BOMLine> __BOMLine;
        private ITypeShape<global::Shared.Common.ValueObjects.CarrierType> __CarrierType;
        private ITypeShape<global::Shared.Common.Entities.Country> __Country;
        private const ulong __RequiredMembersMask_Country = 15UL;
        private ITypeShape<global::Shared.Common.Entities.EggGraderLayingHouse> __EggGraderLayingHouse;
        private ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping> __ProductEggSizeMapping;
        private ITypeShape<global::Shared.Common.Entities.ProductPackaging> __ProductPackaging;
        private ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable> __EggGraderEquipmentConsumable;
        private ITypeShape<global::Shared.Common.Entities.DocumentStatus> __DocumentStatus;
        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupply> __ProductionRunSupply;
        private ITypeShape<global::Shared.Common.Entities.EggGraderProduct> __EggGraderProduct;
        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch> __ProductionRunSupplyBatch;
        private ITypeShape<global::Shared.Common.Entities.HandlingUnitType> __HandlingUnitType;
        private ITypeShape<global::Shared.Common.Enums.DocumentLineType> __DocumentLineType;
        private ITypeShape<global::Shared.Common.Entities.Supplier> __Supplier;
        private ITypeShape<global::Shared.Common.Entities.Vehicle> __Vehicle;
        private ITypeShape<global::Shared.Common.Entities.PackSpecLevel> __PackSpecLevel;
        private ITypeShape<global::System.Double> __Double;
        private ITypeShape<global::Shared.Common.Entities.DocumentType> __DocumentType;
        private ITypeShape<global::Shared.Common.Entities.DocumentStatusChange> __DocumentStatusChange;
        private ITypeShape<global::Shared.Common.Entities.Document> __Document;
        private ITypeShape<global::Shared.Common.Enums.PackSpecMaterialType> __PackSpecMaterialType;
        private ITypeShape<global::Shared.Common.Entities.ProductPackagingLine> __ProductPackagingLine;
        private ITypeShape<global::Shared.Common.Entities.EggGraderEquipment> __EggGraderEquipment;
        private ITypeShape<global::Shared.Common.Entities.UOMCategory> __UOMCategory;
        private ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation> __PackagingMaterialAllocation;
        private ITypeShape<global::Shared.Common.Entities.DocumentLine> __DocumentLine;
        private ITypeShape<global::Shared.Common.ValueObjects.EggProducerType> __EggProducerType;
        private ITypeShape<global::System.Boolean> __Boolean;
        private ITypeShape<global::Shared.Common.ValueObjects.OperationType> __OperationType;
        private ITypeShape<global::Shared.Common.Entities.ProductionRunProductBatch> __ProductionRunProductBatch;
        private ITypeShape<global::System.UInt64> __UInt64;
        private ITypeShape<global::Shared.Common.Entities.UOM> __UOM;
        private ITypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme> __HandlingUnitIdentifierScheme;
        private ITypeShape<global::Shared.Common.Entities.SupplierProductType> __SupplierProductType;
        private ITypeShape<global::Shared.Common.Entities.Lot> __Lot;
        private ITypeShape<global::Shared.Common.Entities.PackSpec> __PackSpec;
        private ITypeShape<global::Shared.Common.Entities.Driver> __Driver;
        private ITypeShape<global::Shared.Common.Enums.OperationTypeCode> __OperationTypeCode;
        private ITypeShape<global::Shared.Common.Entities.TerminalPrinter> __TerminalPrinter;
        private ITypeShape<global::Shared.Common.Entities.ProductionBatch> __ProductionBatch;
        private ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> __TerminalTemplateScreen;
        private ITypeShape<global::Shared.Common.Entities.EggGrade> __EggGrade;
        private ITypeShape<global::Shared.Common.Entities.PackSpecOperationType> __PackSpecOperationType;
        private ITypeShape<global::Shared.Common.Entities.Series> __Series;
        private ITypeShape<global::Shared.Common.Entities.CustomerAddress> __CustomerAddress;
        private ITypeShape<global::Shared.Common.Entities.LotType> __LotType;
        private ITypeShape<global::Shared.Common.Entities.Customer> __Customer;
        private ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule> __TerminalDocumentTemplateRule;
        private ITypeShape<global::Shared.Common.Enums.EggProducerTypeCode> __EggProducerTypeCode;
        private ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> __DocumentTypeDocumentStatusMapping;
        private ITypeShape<global::Shared.Common.Entities.Product> __Product;
        private ITypeShape<global::Shared.Common.Entities.TerminalTemplate> __TerminalTemplate;
        private ITypeShape<global::Shared.Common.Entities.EggProductionSystem> __EggProductionSystem;
        private ITypeShape<global::Shared.Common.Entities.EggGraderType> __EggGraderType;
        private ITypeShape<global::System.String> __String;
        private ITypeShape<global::Shared.Common.Entities.HandlingUnitProduct> __HandlingUnitProduct;
        private ITypeShape<global::System.Int64> __Int64;
        private ITypeShape<global::Shared.Common.Entities.EggSize> __EggSize;
        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus> __ProductionRunSupplyStatus;
        private const ulong __RequiredMembersMask_ProductionRunSupplyStatus = 7UL;
        private ITypeShape<global::Shared.Common.Entities.TradeLot> __TradeLot;
        private ITypeShape<global::Shared.Common.Enums.CarrierTypeCode> __CarrierTypeCode;
        private ITypeShape<global::Data.Entities.Enums.UomType> __UomType;
        private ITypeShape<global::Shared.Common.Entities.ProductUom> __ProductUom;
        private ITypeShape<global::Shared.Common.Entities.Carrier> __Carrier;
        private ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> __PackSpecMaterial;
        private ITypeShape<global::Shared.Common.Entities.Location> __Location;
        private ITypeShape<global::Shared.Common.Entities.BOM> __BOM;
        private ITypeShape<global::System.Decimal> __Decimal;
        private ITypeShape<global::System.Int32> __Int32;
        private ITypeShape<global::Shared.Common.Entities.PackSpecProduct> __PackSpecProduct;
        private ITypeShape<global::Shared.Common.Entities.TerminalScreen> __TerminalScreen;
        private ITypeShape<global::Data.Entities.Enums.StockMovementType> __StockMovementType;
        private ITypeShape<global::Shared.Common.Entities.DocumentLineAllocation> __DocumentLineAllocation;
        private ITypeShape<global::Shared.Common.Entities.TerminalType> __TerminalType;
        private ITypeShape<global::Shared.Common.Entities.ProductionRunProduct> __ProductionRunProduct;
        private ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> __ProductHandlingUnitTypeMapping;
        private ITypeShape<global::Shared.Common.Entities.EggGrader> __EggGrader;
        private ITypeShape<global::Shared.Common.Entities.User> __User;
        private ITypeShape<global::Shared.Common.Entities.PackSpecWarehouse> __PackSpecWarehouse;
        private ITypeShape<global::Shared.Common.Enums.PropertyRequirement> __PropertyRequirement;
        private ITypeShape<global::System.Guid> __Guid;
        private ITypeShape<global::Shared.Common.Entities.StockTrackingType> __StockTrackingType;
        private ITypeShape<global::Shared.Common.Entities.SupplierLayingHouse> __SupplierLayingHouse;
        private ITypeShape<global::Shared.Common.Entities.Employee> __Employee;
        private ITypeShape<global::Shared.Common.Entities.HandlingUnit> __HandlingUnit;
        private ITypeShape<global::Shared.Common.Entities.ProductType> __ProductType;
        private ITypeShape<global::Shared.Common.Entities.ProductionRun> __ProductionRun;
        private ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> __InfeedTypeCode;
        private ITypeShape<global::Shared.Common.Entities.ProductionRunBox> __ProductionRunBox;
        private ITypeShape<global::Shared.Common.Entities.ProductSupplier> __ProductSupplier;
        private ITypeShape<global::Shared.Common.Entities.ProductionRunStatus> __ProductionRunStatus;
        private ITypeShape<global::Shared.Common.Entities.ProductionState> __ProductionState;
        private const ulong __RequiredMembersMask_ProductionState = 7UL;
        private ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> __EggGraderProductMapping;
        private ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode> __CustomerAddressTypeCode;
        private ITypeShape<global::Shared.Common.Entities.EggDefect> __EggDefect;
        private ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch> __DocumentProductionBatch;
        private ITypeShape<global::Shared.Common.Entities.Terminal> __Terminal;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>> __List_BOMLine;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>> __List_EggGraderLayingHouse;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>> __List_ProductEggSizeMapping;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>> __List_ProductPackaging;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>> __List_EggGraderEquipmentConsumable;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply>> __List_ProductionRunSupply;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>> __List_EggGraderProduct;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch>> __List_ProductionRunSupplyBatch;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>> __List_PackSpecLevel;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>> __List_DocumentStatusChange;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>> __List_Document;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine>> __List_ProductPackagingLine;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>> __List_EggGraderEquipment;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackagingMaterialAllocation>> __List_PackagingMaterialAllocation;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>> __List_DocumentLine;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch>> __List_ProductionRunProductBatch;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>> __List_UOM;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>> __List_SupplierProductType;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> __List_TerminalPrinter;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>> __List_ProductionBatch;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>> __List_TerminalTemplateScreen;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>> __List_PackSpecOperationType;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>> __List_CustomerAddress;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>> __List_TerminalDocumentTemplateRule;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>> __List_DocumentTypeDocumentStatusMapping;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>> __List_Product;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitProduct>> __List_HandlingUnitProduct;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>> __List_ProductUom;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>> __List_PackSpecMaterial;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>> __List_Location;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> __List_BOM;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>> __List_PackSpecProduct;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>> __List_DocumentLineAllocation;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct>> __List_ProductionRunProduct;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>> __List_ProductHandlingUnitTypeMapping;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>> __List_PackSpecWarehouse;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierLayingHouse>> __List_SupplierLayingHouse;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>> __List_ProductionRunBox;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>> __List_ProductSupplier;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>> __List_EggGraderProductMapping;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>> __List_DocumentProductionBatch;
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> __List_Terminal;
    }
}
