/*
 * Exposes one Entity Framework Core context whose many DbSet properties give LINQ access to each
 * mapped entity type, grouped by name prefix into Asset…View, Eco…View, FkAsset… and FkEco… sets,
 * plus two counter sets. Callers get an instance either through dependency injection with
 * configured options or through the parameterless constructor, then query any property. All sets
 * share one change tracker and one connection, so a single SaveChanges call writes pending changes
 * from every set together. EF Core throws if an instance starts a second operation before the
 * first one finishes.
 */
using Microsoft.EntityFrameworkCore;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;


namespace TalviLix.Models.ContextStartManager;

public partial class StartManagerDbContext : DbContext
{
    /// <summary>
    /// This constructor passes no options to the base class, so the database provider and
    /// connection string must come from an OnConfiguring override. EF Core throws on first use of
    /// the context when no provider has been configured. It also lets design-time tools and tests
    /// create the context without a service container.
    /// </summary>
    public StartManagerDbContext()
    {
    }

    /// <summary>
    /// This is the constructor dependency injection uses: registering the context with AddDbContext
    /// builds these options, including the provider and connection string, and hands them to the
    /// base DbContext. The generic parameter ties the options to this context type, so options
    /// built for a different context cannot be passed here by mistake.
    /// </summary>
    public StartManagerDbContext(DbContextOptions<StartManagerDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// EF Core finds every public DbSet property on the context when it builds the model and
    /// includes that property's entity type. At construction it assigns a set instance to each
    /// property that has a setter, so these properties are not null even though nothing here
    /// initializes them. The virtual modifier lets mocking libraries override a set in tests.
    /// </summary>
    public virtual DbSet<Aggregatedcounter> Aggregatedcounters { get; set; }

    /// <summary>
    /// Sets are declared in alphabetical order of their entity type names; keeping new sets in that
    /// order makes it easy to check whether a type is already exposed.
    /// </summary>
    public virtual DbSet<AssetAppTypesView> AssetAppTypesViews { get; set; }

    public virtual DbSet<AssetAssetConsumablesView> AssetAssetConsumablesViews { get; set; }

    public virtual DbSet<AssetAssetObservationView> AssetAssetObservationViews { get; set; }

    public virtual DbSet<AssetAssetRegisterDocumentsView> AssetAssetRegisterDocumentsViews { get; set; }

    public virtual DbSet<AssetAssetsCategoriesView> AssetAssetsCategoriesViews { get; set; }

    public virtual DbSet<AssetAssetsStatusesView> AssetAssetsStatusesViews { get; set; }

    /// <summary>
    /// Each property is queryable without running anything: a chain such as
    /// AssetAssetsViews.Where(...).ToList() is translated to SQL and sent to the database only when
    /// it is enumerated or awaited, not when the expression is built.
    /// </summary>
    public virtual DbSet<AssetAssetsView> AssetAssetsViews { get; set; }

    public virtual DbSet<AssetAttachmentsView> AssetAttachmentsViews { get; set; }

    public virtual DbSet<AssetBuildingsView> AssetBuildingsViews { get; set; }

    public virtual DbSet<AssetCategoriesTranslationsView> AssetCategoriesTranslationsViews { get; set; }

    public virtual DbSet<AssetCategoriesView> AssetCategoriesViews { get; set; }

    public virtual DbSet<AssetConsumablesInventoryView> AssetConsumablesInventoryViews { get; set; }

    public virtual DbSet<AssetDepartmentRoleView> AssetDepartmentRoleViews { get; set; }

    public virtual DbSet<AssetDeviceCategoriesExtraFieldValuesView> AssetDeviceCategoriesExtraFieldValuesViews { get; set; }

    public virtual DbSet<AssetDeviceCategoriesExtraFieldsTranslationsView> AssetDeviceCategoriesExtraFieldsTranslationsViews { get; set; }

    public virtual DbSet<AssetDeviceCategoriesExtraFieldsView> AssetDeviceCategoriesExtraFieldsViews { get; set; }

    public virtual DbSet<AssetDeviceCategoriesTranslationsView> AssetDeviceCategoriesTranslationsViews { get; set; }

    public virtual DbSet<AssetDeviceCategoriesView> AssetDeviceCategoriesViews { get; set; }

    public virtual DbSet<AssetDocumentsView> AssetDocumentsViews { get; set; }

    public virtual DbSet<AssetExtraFieldValuesView> AssetExtraFieldValuesViews { get; set; }

    /// <summary>
    /// The property name is the type name made plural, with the type's spelling kept. Under EF Core
    /// conventions a set's property name is also the default table name when the model does not
    /// name the table, so renaming a property can change which table is queried.
    /// </summary>
    public virtual DbSet<AssetExtraFieldsTamplateView> AssetExtraFieldsTamplateViews { get; set; }

    public virtual DbSet<AssetExtraFieldsTranslationsView> AssetExtraFieldsTranslationsViews { get; set; }

    public virtual DbSet<AssetExtraFieldsView> AssetExtraFieldsViews { get; set; }

    public virtual DbSet<AssetHourlyRatesView> AssetHourlyRatesViews { get; set; }

    public virtual DbSet<AssetIncidentAttachmentsView> AssetIncidentAttachmentsViews { get; set; }

    public virtual DbSet<AssetIncidentStatusesView> AssetIncidentStatusesViews { get; set; }

    public virtual DbSet<AssetIncidentsView> AssetIncidentsViews { get; set; }

    public virtual DbSet<AssetInterventionsSheetsView> AssetInterventionsSheetsViews { get; set; }

    public virtual DbSet<AssetInventoryItemObservationsView> AssetInventoryItemObservationsViews { get; set; }

    public virtual DbSet<AssetInventoryItemView> AssetInventoryItemViews { get; set; }

    public virtual DbSet<AssetInventorySessionToInventoriesView> AssetInventorySessionToInventoriesViews { get; set; }

    public virtual DbSet<AssetInventorySessionsView> AssetInventorySessionsViews { get; set; }

    public virtual DbSet<AssetLocationTypesView> AssetLocationTypesViews { get; set; }

    public virtual DbSet<AssetLocationsTrackerView> AssetLocationsTrackerViews { get; set; }

    public virtual DbSet<AssetMaintenancePlanConsumablesView> AssetMaintenancePlanConsumablesViews { get; set; }

    public virtual DbSet<AssetMaintenancePlansView> AssetMaintenancePlansViews { get; set; }

    public virtual DbSet<AssetMaintenancesView> AssetMaintenancesViews { get; set; }

    public virtual DbSet<AssetOrderConsumablesView> AssetOrderConsumablesViews { get; set; }

    public virtual DbSet<AssetOrderReceptionsView> AssetOrderReceptionsViews { get; set; }

    public virtual DbSet<AssetOrderStatusesView> AssetOrderStatusesViews { get; set; }

    public virtual DbSet<AssetOrdersHistoryView> AssetOrdersHistoryViews { get; set; }

    public virtual DbSet<AssetOrdersView> AssetOrdersViews { get; set; }

    /// <summary>
    /// Loading entities through any set registers them in the context's shared change tracker, so
    /// an entity read here and then modified is saved by SaveChanges together with changes made
    /// through other sets. AsNoTracking on a read-only query skips that bookkeeping.
    /// </summary>
    public virtual DbSet<AssetPermissionsView> AssetPermissionsViews { get; set; }

    public virtual DbSet<AssetPersonCategoriesView> AssetPersonCategoriesViews { get; set; }

    public virtual DbSet<AssetPersonCategoryMappingsView> AssetPersonCategoryMappingsViews { get; set; }

    public virtual DbSet<AssetPersonOrdersView> AssetPersonOrdersViews { get; set; }

    public virtual DbSet<AssetReceptionConsumablesView> AssetReceptionConsumablesViews { get; set; }

    public virtual DbSet<AssetRfidGuidPairsView> AssetRfidGuidPairsViews { get; set; }

    public virtual DbSet<AssetRolePermissionsView> AssetRolePermissionsViews { get; set; }

    public virtual DbSet<AssetRolesView> AssetRolesViews { get; set; }

    public virtual DbSet<AssetSensorsView> AssetSensorsViews { get; set; }

    public virtual DbSet<AssetSketchAntennasView> AssetSketchAntennasViews { get; set; }

    public virtual DbSet<AssetSketchRoomsView> AssetSketchRoomsViews { get; set; }

    public virtual DbSet<AssetSketchesView> AssetSketchesViews { get; set; }

    public virtual DbSet<AssetStatusesView> AssetStatusesViews { get; set; }

    public virtual DbSet<AssetUserRoleView> AssetUserRoleViews { get; set; }

    /// <summary>
    /// Counters falls between the Asset and Eco groups only because the list is in alphabetical
    /// order of type names.
    /// </summary>
    public virtual DbSet<Counter> Counters { get; set; }

    /// <summary>
    /// The Eco…View sets start here and run to EcoUsersViews. Calling Set&lt;EcoAreasView&gt;() on
    /// the context returns the same set as this property, which helps generic code that chooses the
    /// entity type at run time.
    /// </summary>
    public virtual DbSet<EcoAreaDumpsterTypeConfigurationsView> EcoAreaDumpsterTypeConfigurationsViews { get; set; }

    public virtual DbSet<EcoAreasView> EcoAreasViews { get; set; }

    public virtual DbSet<EcoBaseDeviceTypeTranslationsView> EcoBaseDeviceTypeTranslationsViews { get; set; }

    public virtual DbSet<EcoBaseDeviceTypeView> EcoBaseDeviceTypeViews { get; set; }

    public virtual DbSet<EcoDepartmentRoleView> EcoDepartmentRoleViews { get; set; }

    public virtual DbSet<EcoDeviceTypeView> EcoDeviceTypeViews { get; set; }

    public virtual DbSet<EcoDeviceView> EcoDeviceViews { get; set; }

    public virtual DbSet<EcoDumpsterTypeTranslationsView> EcoDumpsterTypeTranslationsViews { get; set; }

    public virtual DbSet<EcoDumpsterTypeView> EcoDumpsterTypeViews { get; set; }

    public virtual DbSet<EcoEcoIslandDevicesView> EcoEcoIslandDevicesViews { get; set; }

    public virtual DbSet<EcoEcoIslandTagsView> EcoEcoIslandTagsViews { get; set; }

    /// <summary>
    /// A set's Find method looks up by primary key. It returns an entity this context already
    /// tracks with that key without querying the database, and otherwise issues a query.
    /// </summary>
    public virtual DbSet<EcoEcoIslandView> EcoEcoIslandViews { get; set; }

    public virtual DbSet<EcoGarbageTruckConfigurationDumpsterTypeView> EcoGarbageTruckConfigurationDumpsterTypeViews { get; set; }

    public virtual DbSet<EcoGarbageTruckConfigurationSchedulesAreasView> EcoGarbageTruckConfigurationSchedulesAreasViews { get; set; }

    public virtual DbSet<EcoGarbageTruckConfigurationSchedulesView> EcoGarbageTruckConfigurationSchedulesViews { get; set; }

    public virtual DbSet<EcoGarbageTruckConfigurationsView> EcoGarbageTruckConfigurationsViews { get; set; }

    public virtual DbSet<EcoGarbageTruckDevicesView> EcoGarbageTruckDevicesViews { get; set; }

    public virtual DbSet<EcoGarbageTruckRouteSchedulesAreasView> EcoGarbageTruckRouteSchedulesAreasViews { get; set; }

    public virtual DbSet<EcoGarbageTruckRouteSchedulesIslandDumpstersView> EcoGarbageTruckRouteSchedulesIslandDumpstersViews { get; set; }

    public virtual DbSet<EcoGarbageTruckRouteSchedulesView> EcoGarbageTruckRouteSchedulesViews { get; set; }

    public virtual DbSet<EcoGarbageTrucksView> EcoGarbageTrucksViews { get; set; }

    public virtual DbSet<EcoImagesView> EcoImagesViews { get; set; }

    public virtual DbSet<EcoImportedIslandDumpstersView> EcoImportedIslandDumpstersViews { get; set; }

    public virtual DbSet<EcoIslandDumpsterDevicesView> EcoIslandDumpsterDevicesViews { get; set; }

    public virtual DbSet<EcoIslandDumpsterTagsView> EcoIslandDumpsterTagsViews { get; set; }

    public virtual DbSet<EcoIslandDumpsterView> EcoIslandDumpsterViews { get; set; }

    public virtual DbSet<EcoLanguagesView> EcoLanguagesViews { get; set; }

    public virtual DbSet<EcoLocationsView> EcoLocationsViews { get; set; }

    public virtual DbSet<EcoManufacturerContainerView> EcoManufacturerContainerViews { get; set; }

    public virtual DbSet<EcoManufacturerView> EcoManufacturerViews { get; set; }

    public virtual DbSet<EcoMrFillConfigView> EcoMrFillConfigViews { get; set; }

    public virtual DbSet<EcoNfcTagsView> EcoNfcTagsViews { get; set; }

    public virtual DbSet<EcoPermissionsView> EcoPermissionsViews { get; set; }

    public virtual DbSet<EcoPersonsAddressesView> EcoPersonsAddressesViews { get; set; }

    public virtual DbSet<EcoPersonsAdministratorView> EcoPersonsAdministratorViews { get; set; }

    public virtual DbSet<EcoPersonsView> EcoPersonsViews { get; set; }

    public virtual DbSet<EcoRolePermissionsView> EcoRolePermissionsViews { get; set; }

    public virtual DbSet<EcoRolesView> EcoRolesViews { get; set; }

    public virtual DbSet<EcoRouteSchedulesAreasView> EcoRouteSchedulesAreasViews { get; set; }

    public virtual DbSet<EcoRouteSchedulesView> EcoRouteSchedulesViews { get; set; }

    public virtual DbSet<EcoStatusTranslationsView> EcoStatusTranslationsViews { get; set; }

    public virtual DbSet<EcoStatusView> EcoStatusViews { get; set; }

    public virtual DbSet<EcoUserRoleView> EcoUserRoleViews { get; set; }

    public virtual DbSet<EcoUsersView> EcoUsersViews { get; set; }

    /// <summary>
    /// The FkAsset… sets start here. Many share a stem with an Asset…View set above, for example
    /// FkAssetAppTypes and AssetAppTypesViews, but they are separate entity types, so rows read
    /// through one set are tracked independently of rows read through the other.
    /// </summary>
    public virtual DbSet<FkAssetAppType> FkAssetAppTypes { get; set; }

    public virtual DbSet<FkAssetAsset> FkAssetAssets { get; set; }

    public virtual DbSet<FkAssetAssetConsumable> FkAssetAssetConsumables { get; set; }

    public virtual DbSet<FkAssetAssetObservation> FkAssetAssetObservations { get; set; }

    public virtual DbSet<FkAssetAssetRegisterDocument> FkAssetAssetRegisterDocuments { get; set; }

    public virtual DbSet<FkAssetAttachment> FkAssetAttachments { get; set; }

    public virtual DbSet<FkAssetBuilding> FkAssetBuildings { get; set; }

    public virtual DbSet<FkAssetCategoriesTranslation> FkAssetCategoriesTranslations { get; set; }

    public virtual DbSet<FkAssetCategory> FkAssetCategories { get; set; }

    public virtual DbSet<FkAssetConsumablesInventory> FkAssetConsumablesInventories { get; set; }

    public virtual DbSet<FkAssetDepartmentRole> FkAssetDepartmentRoles { get; set; }

    public virtual DbSet<FkAssetDeviceCategoriesExtraField> FkAssetDeviceCategoriesExtraFields { get; set; }

    public virtual DbSet<FkAssetDeviceCategoriesExtraFieldValue> FkAssetDeviceCategoriesExtraFieldValues { get; set; }

    public virtual DbSet<FkAssetDeviceCategoriesExtraFieldsTranslation> FkAssetDeviceCategoriesExtraFieldsTranslations { get; set; }

    public virtual DbSet<FkAssetDeviceCategoriesTranslation> FkAssetDeviceCategoriesTranslations { get; set; }

    public virtual DbSet<FkAssetDeviceCategory> FkAssetDeviceCategories { get; set; }

    public virtual DbSet<FkAssetDocument> FkAssetDocuments { get; set; }

    public virtual DbSet<FkAssetExtraField> FkAssetExtraFields { get; set; }

    public virtual DbSet<FkAssetExtraFieldValue> FkAssetExtraFieldValues { get; set; }

    public virtual DbSet<FkAssetExtraFieldsTamplate> FkAssetExtraFieldsTamplates { get; set; }

    public virtual DbSet<FkAssetExtraFieldsTranslation> FkAssetExtraFieldsTranslations { get; set; }

    /// <summary>
    /// Removing through a set with Remove only marks the entity as Deleted. Whether related rows
    /// are affected depends on the relationships and delete behavior configured in the model.
    /// </summary>
    public virtual DbSet<FkAssetHourlyRate> FkAssetHourlyRates { get; set; }

    public virtual DbSet<FkAssetIncident> FkAssetIncidents { get; set; }

    public virtual DbSet<FkAssetIncidentAttachment> FkAssetIncidentAttachments { get; set; }

    public virtual DbSet<FkAssetIncidentStatus> FkAssetIncidentStatuses { get; set; }

    public virtual DbSet<FkAssetInterventionsSheet> FkAssetInterventionsSheets { get; set; }

    public virtual DbSet<FkAssetInventoryItem> FkAssetInventoryItems { get; set; }

    public virtual DbSet<FkAssetInventoryItemObservation> FkAssetInventoryItemObservations { get; set; }

    public virtual DbSet<FkAssetInventorySession> FkAssetInventorySessions { get; set; }

    public virtual DbSet<FkAssetInventorySessionToInventory> FkAssetInventorySessionToInventories { get; set; }

    public virtual DbSet<FkAssetLocationType> FkAssetLocationTypes { get; set; }

    public virtual DbSet<FkAssetLocationsTracker> FkAssetLocationsTrackers { get; set; }

    /// <summary>
    /// Adding through any set, for example FkAssetMaintenances.Add(item), only marks the entity as
    /// Added in the tracker; nothing reaches the database until SaveChanges or SaveChangesAsync is
    /// called on the context.
    /// </summary>
    public virtual DbSet<FkAssetMaintenance> FkAssetMaintenances { get; set; }

    public virtual DbSet<FkAssetMaintenancePlan> FkAssetMaintenancePlans { get; set; }

    public virtual DbSet<FkAssetMaintenancePlanConsumable> FkAssetMaintenancePlanConsumables { get; set; }

    public virtual DbSet<FkAssetOrder> FkAssetOrders { get; set; }

    public virtual DbSet<FkAssetOrderConsumable> FkAssetOrderConsumables { get; set; }

    public virtual DbSet<FkAssetOrderReception> FkAssetOrderReceptions { get; set; }

    public virtual DbSet<FkAssetOrderStatus> FkAssetOrderStatuses { get; set; }

    public virtual DbSet<FkAssetOrdersHistory> FkAssetOrdersHistories { get; set; }

    public virtual DbSet<FkAssetPermission> FkAssetPermissions { get; set; }

    public virtual DbSet<FkAssetPersonCategory> FkAssetPersonCategories { get; set; }

    public virtual DbSet<FkAssetPersonCategoryMapping> FkAssetPersonCategoryMappings { get; set; }

    public virtual DbSet<FkAssetPersonOrder> FkAssetPersonOrders { get; set; }

    public virtual DbSet<FkAssetReceptionConsumable> FkAssetReceptionConsumables { get; set; }

    public virtual DbSet<FkAssetRfidGuidPair> FkAssetRfidGuidPairs { get; set; }

    public virtual DbSet<FkAssetRole> FkAssetRoles { get; set; }

    public virtual DbSet<FkAssetRolePermission> FkAssetRolePermissions { get; set; }

    public virtual DbSet<FkAssetSensor> FkAssetSensors { get; set; }

    public virtual DbSet<FkAssetSketch> FkAssetSketches { get; set; }

    public virtual DbSet<FkAssetSketchAntenna> FkAssetSketchAntennas { get; set; }

    public virtual DbSet<FkAssetSketchRoom> FkAssetSketchRooms { get; set; }

    public virtual DbSet<FkAssetStatus> FkAssetStatuses { get; set; }

    public virtual DbSet<FkAssetUserRole> FkAssetUserRoles { get; set; }

    /// <summary>
    /// The FkEco… sets start here and close the list. Like the FkAsset… group, they pair a singular
    /// type with a plural property, for example FkEcoPerson exposed as FkEcoPersons.
    /// </summary>
    public virtual DbSet<FkEcoArea> FkEcoAreas { get; set; }

    public virtual DbSet<FkEcoAreaDumpsterTypeConfiguration> FkEcoAreaDumpsterTypeConfigurations { get; set; }

    public virtual DbSet<FkEcoBaseDeviceType> FkEcoBaseDeviceTypes { get; set; }

    public virtual DbSet<FkEcoBaseDeviceTypeTranslation> FkEcoBaseDeviceTypeTranslations { get; set; }

    public virtual DbSet<FkEcoDepartmentRole> FkEcoDepartmentRoles { get; set; }

    public virtual DbSet<FkEcoDevice> FkEcoDevices { get; set; }

    public virtual DbSet<FkEcoDeviceType> FkEcoDeviceTypes { get; set; }

    public virtual DbSet<FkEcoDumpsterType> FkEcoDumpsterTypes { get; set; }

    public virtual DbSet<FkEcoDumpsterTypeTranslation> FkEcoDumpsterTypeTranslations { get; set; }

    public virtual DbSet<FkEcoEcoIsland> FkEcoEcoIslands { get; set; }

    public virtual DbSet<FkEcoEcoIslandDevice> FkEcoEcoIslandDevices { get; set; }

    public virtual DbSet<FkEcoEcoIslandTag> FkEcoEcoIslandTags { get; set; }

    public virtual DbSet<FkEcoGarbageTruck> FkEcoGarbageTrucks { get; set; }

    public virtual DbSet<FkEcoGarbageTruckConfiguration> FkEcoGarbageTruckConfigurations { get; set; }

    public virtual DbSet<FkEcoGarbageTruckConfigurationDumpsterType> FkEcoGarbageTruckConfigurationDumpsterTypes { get; set; }

    public virtual DbSet<FkEcoGarbageTruckConfigurationSchedule> FkEcoGarbageTruckConfigurationSchedules { get; set; }

    public virtual DbSet<FkEcoGarbageTruckConfigurationSchedulesArea> FkEcoGarbageTruckConfigurationSchedulesAreas { get; set; }

    public virtual DbSet<FkEcoGarbageTruckDevice> FkEcoGarbageTruckDevices { get; set; }

    public virtual DbSet<FkEcoGarbageTruckRouteSchedule> FkEcoGarbageTruckRouteSchedules { get; set; }

    public virtual DbSet<FkEcoGarbageTruckRouteSchedulesArea> FkEcoGarbageTruckRouteSchedulesAreas { get; set; }

    public virtual DbSet<FkEcoGarbageTruckRouteSchedulesIslandDumpster> FkEcoGarbageTruckRouteSchedulesIslandDumpsters { get; set; }

    public virtual DbSet<FkEcoImage> FkEcoImages { get; set; }

    public virtual DbSet<FkEcoImportedIslandDumpster> FkEcoImportedIslandDumpsters { get; set; }

    public virtual DbSet<FkEcoIslandDumpster> FkEcoIslandDumpsters { get; set; }

    /// <summary>
    /// Because all sets live in one context, its lifetime governs them. With AddDbContext the
    /// default is one instance per scope, such as one per web request, and disposing the context
    /// ends use of every set.
    /// </summary>
    public virtual DbSet<FkEcoIslandDumpsterDevice> FkEcoIslandDumpsterDevices { get; set; }

    public virtual DbSet<FkEcoIslandDumpsterTag> FkEcoIslandDumpsterTags { get; set; }

    public virtual DbSet<FkEcoLanguage> FkEcoLanguages { get; set; }

    public virtual DbSet<FkEcoLocation> FkEcoLocations { get; set; }

    public virtual DbSet<FkEcoManufacturer> FkEcoManufacturers { get; set; }

    public virtual DbSet<FkEcoManufacturerContainer> FkEcoManufacturerContainers { get; set; }

    public virtual DbSet<FkEcoMrFillConfig> FkEcoMrFillConfigs { get; set; }

    public virtual DbSet<FkEcoNfcTag> FkEcoNfcTags { get; set; }

    public virtual DbSet<FkEcoPermission> FkEcoPermissions { get; set; }

    public virtual DbSet<FkEcoPerson> FkEcoPersons { get; set; }

    public virtual DbSet<FkEcoPersonsAddress> FkEcoPersonsAddresses { get; set; }

    public virtual DbSet<FkEcoPersonsAdministrator> FkEcoPersonsAdministrators { get; set; }

    public virtual DbSet<FkEcoRole> FkEcoRoles { get; set; }

    public virtual DbSet<FkEcoRolePermission> FkEcoRolePermissions { get; set; }

    public virtual DbSet<FkEcoRouteSchedule> FkEcoRouteSchedules { get; set; }

    /// <summary>
    /// A new entity type needs a property here, or registration in the model some other way, before
    /// queries against it can run. When the database schema changes, the model and the database
    /// must be kept in agreement, or queries fail at run time with database errors.
    /// </summary>
    public virtual DbSet<FkEcoRouteSchedulesArea> FkEcoRouteSchedulesAreas { get; set; }
}
