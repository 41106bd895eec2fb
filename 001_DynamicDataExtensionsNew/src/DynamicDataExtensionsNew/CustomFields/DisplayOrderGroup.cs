namespace DynamicDataHelpers
{
    /// <summary>
    /// The group of fields in which a DisplayOrder applies.
    /// </summary>
    public enum DisplayOrderGroup
    {
        Top,
        Header,
        Standard,
        Second,
        MasterData,
        MasterPage,
        AppMasterTable,
        ReferenceData,
        Organizational,
        Admin,
        User,
        CommunicationInformation,
        AssetInformation,
        Materials,
        Inventory,
        Warehouses,
        SubContractors,
        قراردادها,
        اقلام_کاری,
        Other
    }
}
