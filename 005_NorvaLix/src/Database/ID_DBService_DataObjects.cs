/*
 * Keys for service configuration and request records, and request types that include alias names.
 */
namespace NorvaLix.src.Database
{
    public enum DBServiceConfig { 
        configId,
        configTag,
        configValue,
        serviceVersion,
        onlinePicture,
        requestId,
        customerId,
        sent,
        cloudServiceId,
        imgObj,
        imgSig,
        requestType,
        requestDate,
        deleteDate,
        autoImport,
        autoExport,
        wallet
    }

    public enum RequestType
    {
        ExtImg,
        Signature,
        SendData,
        SendOrUpdateWallet,
        DeleteWallet,
        UpdateWalletIfExists,
        /// <summary>
        /// Create, WALLET and INSERTORUPDATE equal SendOrUpdateWallet (3), and W_UPDATE and
        /// CustomerUpdate equal UpdateWalletIfExists (5). Converting one of these values to a name
        /// may therefore yield any of its aliases.
        /// </summary>
        Create = SendOrUpdateWallet,
        WALLET = SendOrUpdateWallet,
        INSERTORUPDATE = SendOrUpdateWallet,
        W_UPDATE = UpdateWalletIfExists,
        CustomerUpdate = UpdateWalletIfExists
    }
}
