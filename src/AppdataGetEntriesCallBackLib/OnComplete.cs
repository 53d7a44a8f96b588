/*
 * Turns the raw result strings of an app-data entries read into calls on two stored delegates. The
 * setters must run before a result arrives, because neither entry point checks for a missing
 * delegate. GetonSuccess expects a JSON object of string values, and GetonError expects a JSON
 * error body.
 */
using UnityEngine;
using System.Collections.Generic;
using Ixdalor;

namespace AppdataGetEntriesCallBackLib {
    public class OnComplete {
        private OnSuccess onSuccess;
        private OnError onError;
        public OnComplete() {
        }
        public void SetSuccessCallBack(OnSuccess fnc) {
            onSuccess = fnc;
        }
        public void SetErrorCallBack(OnError fnc) {
            onError = fnc;
        }
        /// <summary>
        /// A parse failure is reported as code 500. onError must be
        /// set first, or the catch throws.
        /// </summary>
        public void GetonSuccess(string utf8string) {
            Dictionary<string,string> entries;
            try{
                entries = JsonMapper.ToObject<Dictionary<string,string>>(utf8string);
            }catch{
                IxdalorError error    = new IxdalorError();
                error.code = 500;
                error.description = "Internal error.";
                onError(error);
                return;
            }
            onSuccess(entries);
        }
        /// <summary>
        /// The error delegate is called once on either path, with the decoded error or with a
        /// generic internal error (code 500) when the body cannot be parsed.
        /// </summary>
        public void GetonError(string err) {
            IxdalorError error;
            try{
                error = JsonMapper.ToObject< IxdalorError >(err);
            }catch{
                error    = new IxdalorError();
                error.code = 500;
                error.description = "Internal error.";
            }
            onError(error);

        }
    }
}
