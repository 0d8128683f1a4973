/*
 * A response type that extends RenrafenAPIBaseResponse and adds a data property of type
 * TaoteItemListData, stored in a backing field; both of its accessors are marked NoInlining, so
 * they are never inlined.
 */
using System.Runtime.CompilerServices;

namespace CatchUtil.Entity {
    public class RenrafenAPITaoteItemListResponse : RenrafenAPIBaseResponse {
        private TaoteItemListData ls;
        public TaoteItemListData data {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ls;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                ls = value;
            }
        }
    }
}
