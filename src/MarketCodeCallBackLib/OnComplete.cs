/*
 * Forwards the integer market code from the platform to the stored delegate, which must be set
 * before GetMarketCode runs.
 */
using UnityEngine;
using Ixdalor;


namespace MarketCodeCallBackLib{
public class OnComplete{
	private OnGetMarketCode onGetMarketCode;
	public OnComplete(){}
	
	public void SetMarketCodeCallBack(OnGetMarketCode del){
		onGetMarketCode = del;
	}
	
	public void GetMarketCode(int market_code)
	{
		onGetMarketCode(market_code);
	}
	
}
}
