/*
 * Turns a managed AdRequest into a native request handle: it creates the handle through Externs,
 * copies each field across, and returns the handle to the caller.
 */
namespace GoogleMobileAds.iOS {
    using System;
    using System.Collections.Generic;
    using GoogleMobileAds.Api;

    internal class Utils {
        public static IntPtr BuildAdRequest(AdRequest request) {
            IntPtr requestPtr = Externs.GADUCreateRequest();
            foreach (string keyword in request.Keywords) {
                Externs.GADUAddKeyword(requestPtr, keyword);
            }
            foreach (string testDevice in request.TestDevices) {
                Externs.GADUAddTestDevice(requestPtr, testDevice);
            }
            // Optional fields are sent only when set; the birthday goes as separate year, month
            // and day integers, and the gender as its enum's integer value.
            if (request.Birthday != null) {
                DateTime bday = request.Birthday.GetValueOrDefault();
                Externs.GADUSetBirthday(requestPtr, bday.Year, bday.Month, bday.Day);
            }
            if (request.Gender != null) {
                Externs.GADUSetGender(requestPtr, (int)request.Gender);
            }
            if (request.TagForChildDirectedTreatment != null) {
                Externs.GADUTagForChildDirectedTreatment(
                    requestPtr, request.TagForChildDirectedTreatment.GetValueOrDefault());
            }
            foreach (KeyValuePair<string, string> entry in request.Extras) {
                Externs.GADUSetExtra(requestPtr, entry.Key, entry.Value);
            }
            // The request agent is a fixed string, set last after all caller fields.
            Externs.GADUSetRequestAgent(requestPtr, "unity-3.0.3");

            return requestPtr;
        }
    }
}
