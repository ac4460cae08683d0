/*
 * Holds either a success value or an error, and can be built only through NewResult or NewError
 * because the constructor is private. One flag decides both IsError and IsSuccess, and the slot
 * that is not set keeps its type's default value.
 */
using System.Security.AccessControl;
using System.Security.Principal;
using System.Runtime.InteropServices;


namespace TelroRel {
    public class TPMResult<TResult, TError> {
        private bool _HasError;
        private TResult _Result;
        private TError _Error;
        /// <summary>
        /// U1 marshals the flag as a single byte when it is read across the native boundary.
        /// </summary>
        public bool IsError { [return:MarshalAs(UnmanagedType.U1)] get { return _HasError; } }
        public bool IsSuccess { [return:MarshalAs(UnmanagedType.U1)] get { return !_HasError; } }
        public TResult Result { get { return _Result; } }
        public TError Error { get { return _Error; } }

        private TPMResult() { }

        public static TPMResult<TResult, TError> NewResult(TResult result) {
            TPMResult<TResult, TError> Value = new TPMResult<TResult, TError>();
            Value._HasError = false;
            Value._Result = result;
            return Value;
        }

        public static TPMResult<TResult, TError> NewError(TError error) {
            TPMResult<TResult, TError> Value = new TPMResult<TResult, TError>();
            Value._HasError = true;
            Value._Error = error;
            return Value;
        }
    }
}
