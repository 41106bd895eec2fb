/*
 * Declares the enumerations shared by the domain objects, covering purchase request, purchase
 * order, receiving, transfer, contract, payment, issue and stock-movement states, and declares the
 * IWorkFlow contract. Every member has an explicit value. Most enums start at 1, but SectionName,
 * AttachmentType, POType, POStatus and TransactionDirection start at 0. Several status members
 * carry PageTitle attributes that link them to PageTitleDescription constants.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CommonObjects;
using GlobalResource;
namespace Inventory.Business.DomainObjects
{
    /// <summary>
    /// Because numbering starts at 1 here, as in most enums in this file, an unset field (0)
    /// matches no named member.
    /// </summary>
    public enum PurchaseRequestState
    {
        Initialized = 1,
        InLogistics = 2,
        InCenteralPurchasingDepartment = 3,
        InOnSitePurchasingDepartment = 4,
        FinishedAsCenteralPO = 5,
        FinishedAsOnsitePO=6,
        Rejected = 7
    }
    public enum SectionName
    {
        Inventory = 0,
        MasterData = 1,
        Reports = 2,
        Security = 3,
        Transactions = 4
    }

    /// <summary>
    /// The values do not follow declaration order and skip 3: Inspection is 1, Quarantine 2, OnSite
    /// 4 and Inventory 5.
    /// </summary>
    [Serializable]
    public enum Area
    {
        Inspection = 1,
        Inventory = 5,
        Quarantine = 2,
        OnSite = 4
    }

    public enum TaxStatus
    {
        Exempted = 1,
        Taxable = 2,
        Other = 3,
    }

    /// <summary>
    /// PhysicalInvetoryStatus, AdjutmentStatus and OpeningBalanceStatus all use the same numbering,
    /// Open = 1 and Close = 2.
    /// </summary>
    public enum PhysicalInvetoryStatus
    {
        Open = 1,
        Close = 2
    }

    public enum AdjutmentStatus
    {
        Open = 1,
        Close = 2
    }
    public enum OpeningBalanceStatus
    {
        Open = 1,
        Close = 2
    }
    public enum PaymentMethod
    {
        Cheque = 1,
        LetterOfGuarantee = 2,
        Other = 3

    }
    /// <summary>
    /// Defines The state of a transfer, Init for added not committed yet and Final for committed ones
    /// </summary>
    public enum TransferState
    {
        Init = 1,
        Final = 2
    }
    /// <summary>
    /// It has the same members and values as TransferState but is a separate type, so a value must
    /// be cast to convert between the two.
    /// </summary>
    public enum TransferStatus
    {
        Init = 1,
        Final = 2
    }

    /// <summary>
    /// The stored number is an ordinal and not the term itself: Thirty is stored as 3 and
    /// HundredFivty as 8.
    /// </summary>
    public enum PaymentTerm
    {
        Fiveteen = 1,
        TwentyOne = 2,
        Thirty = 3,
        FourtyFive = 4,
        Sixty = 5,

        Ninty = 6,
        HundredTwenty = 7,
        HundredFivty = 8
    }
    public enum ContractStatus
    {
        Pending = 1,
        Open = 2,
        Closed = 3
    }

    public enum PurchaseOrderType
    {
        DirectPO = 1,
        OnsitePO = 2,
        CentralPO = 3
        
    }

    public enum PurchaseOrderStatus
    {
        Open = 1,
        Partial = 2,
        Closed = 3,
        Pending = 4
    }

    public enum PurchaseRequestStatus
    {
        Open = 1,
        Closed = 2,
        Partial = 3
    }
    /// <summary>
    /// POType and POStatus start at 0, so a default-initialised field reads as Direct or Open.
    /// </summary>
    public enum POType
    {
        Direct = 0,
        PR = 1,
    }
    public enum POStatus
    {
        Open = 0,
        Closed = 1,
        PartiallyReceived = 2,

    }

    /// <summary>
    /// Created has no PageTitle, while the other three members map to receiving page titles.
    /// </summary>
    [Serializable]
    public enum PoReceivingStatus
    {
        Created = 1,
        [PageTitle(PageTitleDescription.PO_RECEIVING_GOOD_RECEIPT_COMMITED)]
        Commit = 2,
        [PageTitle(PageTitleDescription.PO_RECEIVING_GOOD_RECEIPT_INSPECTION)]
        Inspection = 3,
        [PageTitle(PageTitleDescription.PO_RECEIVING_GOOD_RECEIPT_CLOSED)]
        Closed = 4
    }

    
    /// <summary>
    /// notexist is 0, so an attachment type left unset reads as notexist.
    /// </summary>
    public enum AttachmentType
    {
        notexist=0,
        contract=1,
        purchaseorder=2,
        progressbilling=3,
        purchaserequest=4,
        subcontractor=5
    }

    public enum AreaMovementStatus
    {
         [PageTitle(PageTitleDescription.OPEN)]
        Open = 1,

         [PageTitle(PageTitleDescription.CLOSED)]
        Close = 2
    }
    [Serializable]
    public enum TransactionStatus
    {
        [PageTitle(PageTitleDescription.OPEN)]
        Open = 1,

        [PageTitle(PageTitleDescription.CLOSED)]
        Close = 2
    }

    public enum IssuetStatus
    {

        [PageTitle(PageTitleDescription.PENDING)]
        Pending = 1,

        [PageTitle(PageTitleDescription.CLOSED)]
        Closed = 2
    }

    public enum IssueToCostCenterStatus
    {

        [PageTitle(PageTitleDescription.PENDING)]
        Pending = 1,

        [PageTitle(PageTitleDescription.CLOSED)]
        Closed = 2
    }

    /// <summary>
    /// In is 0, so a direction left unset reads as In.
    /// </summary>
    public enum TransactionDirection
    {
        In = 0,
        Out = 1
    }
    /// <summary>
    /// LastAction has only a getter, so callers can read it but cannot assign it through this
    /// interface.
    /// </summary>
    public interface IWorkFlow
    {
        WorkFlowState State { get; set; }
        int ID { get; set; }
        string LastAction { get; }
    }
}
