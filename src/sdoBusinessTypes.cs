/*
 * Lists business sectors as COM-visible enum values numbered 0 to 17 without gaps, eighteen in
 * all.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("BD9DDBBC-0D29-40F2-8AA8-DA72C3E2D924")]
    [ComVisible(true)]
    public enum sdoBusinessTypes
    {
        btAgriculture = 0,
        btMining = 1,
        btConstruction = 2,
        btManufacturingFoodTobaccoAlcoholAndRelatedProducts = 3,
        btManufacturingOtherNonDurableGoodsClothing = 4,
        btManufacturingDurableGoodsCars = 5,
        btTransport = 6,
        btCommunicationsElectricGasSanitary = 7,
        btWholesaleDurableGoods = 8,
        btWholesaleNonDurableGoods = 9,
        btRetail = 10,
        btAccountants = 11,
        btFinanceInsuranceRealEstate = 12,
        btBusinessServices = 13,
        btGovernmentLegalAndEducation = 14,
        btLeisureAndPersonalServices = 15,
        btMembershipNonCommercial = 16,
        /// <summary>
        /// btOther closes the range at 17. A new sector added after it takes 18, which leaves every
        /// existing value's number unchanged.
        /// </summary>
        btOther = 17
    }
}
