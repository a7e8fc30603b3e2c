/*
 * Passes Amazon in-app purchase responses on to the game's shop manager. While the component is
 * enabled, it subscribes four handlers to static AmazonIAPManager events, and it removes them when
 * disabled. Each handler switches on the response's Status string. A successful purchase is
 * repackaged as an MSIAPDetail, and product data becomes a SKU-to-price dictionary; each goes to
 * an MSShopManager success callback. FAILED statuses go to the matching failure callbacks, while
 * user-data and purchase-update responses only read fields, keeping the user id in a private
 * field.
 */
using System.Collections.Generic;
using UnityEngine;
using com.amazon.device.iap.cpt;

public class AmazonIAPEventListener : MonoBehaviour {
    /// <summary>
    /// Holds the user id from the latest successful user-data response; it stays empty until one
    /// arrives.
    /// </summary>
    private string amazonUserId = string.Empty;

    /// <summary>
    /// Each += here has a matching -= in OnDisable, so a disabled or destroyed component stops
    /// receiving the static events, and repeated enable cycles don't stack duplicate handlers.
    /// </summary>
    void OnEnable(){
        AmazonIAPManager.GetUserDataResponseEvent += OnGetUserDataResponse;
        AmazonIAPManager.PurchaseResponseEvent += OnPurchaseResponse;
        AmazonIAPManager.GetProductDataResponseEvent += OnGetProductDataResponse;
        AmazonIAPManager.GetPurchaseUpdateResponseEvent += OnGetPurchaseUpdateResponse;
    }

    void OnDisable(){
        AmazonIAPManager.GetUserDataResponseEvent -= OnGetUserDataResponse;
        AmazonIAPManager.PurchaseResponseEvent -= OnPurchaseResponse;
        AmazonIAPManager.GetProductDataResponseEvent -= OnGetProductDataResponse;
        AmazonIAPManager.GetPurchaseUpdateResponseEvent -= OnGetPurchaseUpdateResponse;
    }

    /// <summary>
    /// Only a SUCCESSFUL status is acted on; any other status leaves amazonUserId unchanged.
    /// </summary>
    void OnGetUserDataResponse(GetUserDataResponse args){
        switch (args.Status) {
            case "SUCCESSFUL":
            string requestId = args.RequestId;
            var userId = args.AmazonUserData.UserId; 
            var marketplace = args.AmazonUserData.Marketplace;
            var userDataResponseStatus = args.Status;
            amazonUserId = userId;
            break;
        }
    }

    /// <summary>
    /// Statuses other than SUCCESSFUL and FAILED match no case, so MSShopManager gets no callback
    /// for them.
    /// </summary>
    void OnPurchaseResponse(PurchaseResponse args){
        switch (args.Status) {
        case "SUCCESSFUL":            
            var purchaseRequestId = args.RequestId;
            var purchaseUserDataUserId = args.AmazonUserData.UserId;
            var purchaseUserDataMarketplace = args.AmazonUserData.Marketplace;
            var purchaseReceiptReceiptId = args.PurchaseReceipt.ReceiptId;
            var purchaseResposneStatus = args.Status;
            var purchaseReceiptCancelDate = args.PurchaseReceipt.CancelDate;
            var purchaseReceiptPurchaseDate = args.PurchaseReceipt.PurchaseDate;
            var purchaseReceiptSku = args.PurchaseReceipt.Sku;
            var purchaseReceiptProductType = args.PurchaseReceipt.ProductType;
            // The shop detail takes the SKU as productID, the receipt id as receipt and the Amazon
            // user id as transID.
            MSShopManager.PurchaseSuccessCB(new MSIAPDetail()
            {
                productID = args.PurchaseReceipt.Sku,
                receipt = args.PurchaseReceipt.ReceiptId,
                transID = args.AmazonUserData.UserId
            });
            break;
        case "FAILED":
            // Passes the status string itself, which in this branch is always "FAILED".
            MSShopManager.PurchaseFailedCB(args.Status);
            break;
        }
    }

    void OnGetProductDataResponse(GetProductDataResponse args){
        switch (args.Status) {
        case "SUCCESSFUL":
            string productDataRequestid = args.RequestId;
            var productData = args.ProductDataMap;
            var unavailableSkus = args.UnavailableSkus;
            var productDataResponseStatus = args.Status;
            // Builds a SKU-to-price map from every ProductDataMap entry, keeping prices as the
            // strings the response gives; Dictionary.Add throws on a repeated SKU, so each SKU
            // must be distinct.
            Dictionary<string, string> priceDict = new Dictionary<string, string>();
            foreach (ProductData item in productData.Values)
            {
                priceDict.Add(item.Sku, item.Price);
            }
            MSShopManager.QueryProductsSuccessCB(priceDict);
            break;
        case "FAILED":
            MSShopManager.QueryProductsFailedCB();
            break;
        }
    }

    void OnGetPurchaseUpdateResponse(GetPurchaseUpdatesResponse args){
        switch (args.Status) {
            case "SUCCESSFUL":
            var purchaseUpdateRequestId = args.RequestId;
            var userId = args.AmazonUserData.UserId;
            var marketplace = args.AmazonUserData.Marketplace;
            var receipts = args.Receipts;
            var purchaseUpdateResponseStatus = args.Status;
            var hasMore = args.HasMore;                        
            // Reads only the first receipt; indexing [0] needs Receipts to hold at least one
            // entry.
            var purchaseReceiptReceiptId = receipts[0].ReceiptId;
            var purchaseReceiptCancelDate =receipts[0].CancelDate;
            var purchaseReceiptPurchaseDate = receipts[0].PurchaseDate;
            var purchaseReceiptSku = receipts[0].Sku;
            var purchaseReceiptProductType = receipts[0].ProductType;
                        
            break;
        }
    }
}
