/*
 * Queries Windows Security Center for installed products of one security category and appends each
 * as a SoftwareInfo entry to SoftwareInfo.SecuritySoftware. Update stores the requested category
 * in a static field, which GetProductType and the log messages then read, so a second concurrent
 * call would overwrite it. The returned SoftwareInfoResult tells SoftwareInfo.Update whether to
 * fall back to WMI, and on failure its ErrorMsg carries a prefixed message.
 */
using DorviVan;
using BILogging;
using KmClient;
using Sentry;
using System;

namespace SelleTia;

public static class WSCSoftwareInfo
{
    private static DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category _category;

    public static SoftwareInfoResult Update(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category category)
    {
        _category = category;
        var result = new SoftwareInfoResult();

        WSC.Product[]? products = default;

        try
        {
            Log.Write(LogMode.All, $"Device Info: Looking for {category} via WSC.");
            var productType = GetProductType();

            // GetProductList fills the product array and, on failure, the error text through ref
            // arguments; its return value becomes Success.
            result.Success = WSC.GetProductList(productType, ref products, ref result.ErrorMsg);
            if (result.Success)
            {
                // A successful call with no product array adds nothing and still reports success,
                // so no WMI fallback happens.
                if (products != null)
                {
                    foreach (var product in products)
                    {
                        var softwareInfo = new DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo();

                        softwareInfo.Answer = ClientInfo.AnswerValue();
                        softwareInfo.Name = ClientInfo.StringMaybeValue(product.Name);
                        softwareInfo.Category = ClientInfo.SoftwareCategoryMaybeValue(_category);

                        // States other than these four leave Status unset on the entry.
                        switch (product.ProductState)
                        {
                            case WSC.ProductState.eOn:
                                softwareInfo.Status = ClientInfo.SoftwareStatusMaybeValue(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status.On);
                                break;
                            case WSC.ProductState.eOff:
                                softwareInfo.Status = ClientInfo.SoftwareStatusMaybeValue(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status.Off);
                                break;
                            case WSC.ProductState.eSnoozed:
                                softwareInfo.Status = ClientInfo.SoftwareStatusMaybeValue(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status.Snoozed);
                                break;
                            case WSC.ProductState.eExpired:
                                softwareInfo.Status = ClientInfo.SoftwareStatusMaybeValue(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status.Expired);
                                break;
                        }

                        Log.Write(LogMode.All, $"Device Info: Found {_category} via WSC. Name: {product.Name} State: {product.ProductState}");

                        // Appends to the shared collection, which SoftwareInfo.Init must have
                        // created.
                        SoftwareInfo.SecuritySoftware.Software.Add(softwareInfo);
                    }
                }
            }
            else
            {
                Log.Write(LogMode.Warn, $"Device Info: Warning: Unable to get {_category} info via WSC. Will fallback to using WMI. Message: {result.ErrorMsg}");
                // The raw message is logged first, then replaced with a prefixed version that
                // SoftwareInfo.Update stores if WMI also fails.
                result.ErrorMsg = $"Error retrieving {_category} via WSC: {result.ErrorMsg}";
            }
        }
        catch (Exception ex)
        {
            // An exception thrown before GetProductList returns leaves Success false, so the
            // caller still tries WMI.
            result.ErrorMsg = $"Error: Caught Exception while getting info for {_category} via WSC: {ex.Message}";
            Log.Write(LogMode.Error, $"Device Info: {result.ErrorMsg}");
            SentrySdk.CaptureException(ex);
        }

        return result;
    }

    /// <summary>
    /// Only Antispyware and Antivirus have their own product types; every other category,
    /// Antimalware included, is queried as firewall.
    /// </summary>
    private static WSC.ProductType GetProductType()
    {
        return _category switch
        {
            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Antispyware => WSC.ProductType.eAntiSpyware,
            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Antivirus => WSC.ProductType.eAntiVirus,
            _ => WSC.ProductType.eFirewall,
        };
    }
}
