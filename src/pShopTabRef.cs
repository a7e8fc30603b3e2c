/*
 * Represents one shop cell: its price data and labels. UpdateCell shows or hides the cut-price
 * object and, when showing it, rewrites the price label with the discounted amount.
 */
using UnityEngine;

public class pShopTabRef : MonoBehaviour {
	
	public UILabel priceLbl;
	public GameObject cutPrice;
	public float price;
	public UILabel percentageExtraLabel;
	public int Qunatity;
	public eBuyShopItem buyBtnValues;

	[HideInInspector]
	public bool isSaleEnabled;

	public GameObject saleBanner;

	public void UpdateCell(float salefactor, bool shouldShow) {
		if (!cutPrice) {
			return; //no cut price object, so nothing to see here.
		}

		if (shouldShow)
			ShowCutPrice(salefactor);
		else
			HideCutPrice();

		UpdatePercentageExtaLabel ();
	}

	private void ShowCutPrice(float salefactor) {
		NGUITools.SetActive(cutPrice, true);

		// With price 4.99 and salefactor 0.2 the discount is 0.998, giving 3.992, which is shown
		// as $3.99.
		double discountedPrice = price - (price * salefactor);

        priceLbl.text = "$" + System.Math.Round(discountedPrice,2);
	}

	private void HideCutPrice() {
		NGUITools.SetActive(cutPrice, false);
	}

	private void UpdatePercentageExtaLabel(){
	}
}
