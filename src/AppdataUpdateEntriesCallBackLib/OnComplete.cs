/*
 * Delivers the result of an app-data entries update. The success string is a comma-separated key
 * list that reaches the success delegate as a List, and an error string is parsed as a JSON error
 * with a code-500 fallback. Both delegates must be set through the setters beforehand.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AppdataUpdateEntriesCallBackLib {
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
        public void GetonSuccess(string utf8string) {
            string keyStrings = IxdalorDispatcher.UTF8ToUnicode(utf8string);
            List<string>	keys	= new List<string>();
            // A string shorter than 3 characters gives an empty list: "k1" gives [], while "a,b"
            // gives ["a","b"].
            if (keyStrings.Length >= 3) {
                string[] t = keyStrings.Split(',');
                foreach (string tok in t) {
                    keys.Add(tok);
                }
            }
            onSuccess(keys);
        }
        public void GetonError(string key) {
            IxdalorError error;
            try{
                error = JsonMapper.ToObject<IxdalorError>(key);
            }catch{
                error = new IxdalorError();
                error.code = 500;
                error.description = "Internal error.";
            }
            onError(error);
        }
    }
}
