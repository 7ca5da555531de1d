namespace Elsazo.MatrixMobile.CF.Enumerations
{
    /// <summary>
    /// Represents the Source of an API call
    /// </summary>
    public enum SourceTypeCode
    {
        /// <summary>
        /// EDI Delivery Advice 410
        /// </summary>
        DESADV = 10000,
        /// <summary>
        /// EDI Receipt Advice 411
        /// </summary>
        RECADV = 10001,
        /// <summary>
        /// EDI Ship Notice/Manifest 856
        /// </summary>
        EDI_856 = 10002,
        /// <summary>
        /// EDI Ocean Shipment Booking Advice 315
        /// </summary>
        EDI_315 = 10003,
        /// <summary>
        /// EDI Transportation Carrier Shipment Status Message 214
        /// </summary>
        EDI_214 = 10004,
        /// <summary>
        /// IVR
        /// </summary>
        IVR = 10005,
        /// <summary>
        /// Web
        /// </summary>
        WEB = 10006,
        /// <summary>
        /// This member has no summary. It keeps the low numbering range that runs from 10000 to
        /// 10010.
        /// </summary>
        GM_EU_PUS = 10007,
        /// <summary>
        /// EDI Motor Carrier Load Tender 204
        /// </summary>
        EDI_204 = 10008,
        /// <summary>
        /// Warehouse Status Transaction 824
        /// </summary>
        EDI_824 = 10009,
        /// <summary>
        /// EDI Motor Carrier Load Tender 204
        /// </summary>
        I2_204 = 10010,
        /// <summary>
        /// The members use two separate ranges. One runs from 10000 to 10010 and this one starts at
        /// 100000, so DEFAULT is not zero. default(SourceTypeCode) and an unset field therefore
        /// hold 0, which matches no member, and Enum.IsDefined returns false for it. The values
        /// from 100000 upward are numerically equal to codes in ReferenceNumberQualifierCode and
        /// SignatureTypeCode, so an int cast from one of those enums compiles but names an
        /// unrelated member here. For example, SignatureTypeCode.SUPPLIER is 100001, the same
        /// number as OMS.
        /// </summary>
        DEFAULT = 100000,
        OMS = 100001,
        DEMAND_PROCESSING = 100002,
        VARIANCE_PROCESSING = 100003,
        SCAN_EVENT = 100004,
        B2B_SHIPMENT_STATUS = 100005,
        INBOUND_GITS_DOCUMENT = 100006,
        WIN_PORTAL = 100007,
        B2B_SHIPMENT_DOC = 100008,
        CARRIER_PORTAL = 100009,
        IMC = 100010,
        BUSINESS_FLOW = 100011,
        MATRIX_SCHEDULING = 100012,
        PARAGON = 100013,
        BOOKING = 100014,
        REQUIREMENTS_PROCESSING = 100015,
        BATCH_TRIP_SCHEDULING = 100016,
        FORECAST_ORDER = 100017,
        OCOREN = 100018,
        POSVIA = 100019,
        SHIPMENT_ACKNOWLEDGEMENT = 100020,
        SHIPMENT_DOC = 100021,
        BULK = 100022,
        B2B_INVOICE = 100023,
        B2B_FIN_TRAN_RESPONSE = 100024,
        B2B_PRICE_CATALOG = 100025,
        B2B_SHIPMENT_PACKAGE_STATUS = 100026,
        SHIPMENTS_CONSOLIDATED = 100027,
        CUSTOMS_DATA = 100028,
        AUTO_ETA_PROCESSING = 100029,
        ALTERNATE_SCHEDULING_SYSTEM = 100030,
        OMS_PRE_ADVISE = 100031,
        EM_SHIPMENT_PACKAGE = 100032,
        /// <summary>
        /// This is the highest value in the enum, 100033. The range from 100000 to 100033 has no
        /// gaps, so any integer between those bounds is defined.
        /// </summary>
        MATRIX_MOBILE = 100033,
    }
}
