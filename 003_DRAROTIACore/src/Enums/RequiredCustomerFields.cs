namespace DRAROTIA.Core.Enums
{
	/// <summary>
	/// Column names. Members are written into SQL text as column names through ToString(), so each
	/// member has a value of its own and ToString() gives back exactly that name.
	/// </summary>
	public enum RequiredCustomerFields
	{
		CustomerId,
		Id,
		CardID,
		CARDID,
		customerImage,
		CARD_ID,
		CATEGORY_FIELD,
		CREATED_USER,
		CREATED_TIME,
		ADVC_FIELD,
		CUSTOMER_ID,
		SEQ_NUM,
		PRINTED_TIME,
		IMPORT_LOG,
		PRINTED_USER,
		RFID_ENC_USER,
		RFID_ENC_DATE,
		PHOTO_TAKEN,
		PRINT_CTR,
		CHANGED_TIME,
		CHANGED_USER,
		WALLET_FIELD,
		SIGNATURE_FIELD,
		EXTRA_FIELD,
		cardId,
		cardTypeId,
		COL_PRINT_DATE,
		cardTypeField,
		CARDTYPE,
		Ausweisnr,
		PERSID
	}
}
