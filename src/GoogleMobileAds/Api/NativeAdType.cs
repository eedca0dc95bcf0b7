/*
 * Native ad kinds; only one, a custom template, valued 0.
 */
using UnityEngine;


namespace GoogleMobileAds.Api
{
    public enum NativeAdType {
      CustomTemplate = 0
    };
}
