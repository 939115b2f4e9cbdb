/*
 * Wraps a purchase result code and one string, stored as the receipt when the code is OK and as
 * the error otherwise.
 */
using UnityEngine;


public class WP8PurchseResponce {

	WP8PurchaseCodes _code;
	string _error;
	string _receipt;

	public string productId;

	public WP8PurchseResponce(WP8PurchaseCodes c, string val) {
		_code = c;
		if(IsSuccses)  {
			_receipt = val;
		} else {
			_error = val;
		}
	}


	public bool IsSuccses {
		get {
			if(_code == WP8PurchaseCodes.OK) {
				return true;
			}

			return false;

		}
	}

	public string receipt {
		get {
			return _receipt;
		}
	}

	public string error {
		get {
			return _error;
		}
	}

}
