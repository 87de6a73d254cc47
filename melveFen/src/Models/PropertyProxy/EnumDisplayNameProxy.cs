/*
 * Keeps an enum value, its text form and a display name in step, so setting either the enum value
 * or the text updates the other two. EnumValue's setter writes its ToString text through Value,
 * and Value's setter parses the text back with lanvaFen.EnumHelper and then looks up the display
 * name. The two setters call each other, and each one's early-return guard stops the loop once
 * both sides agree.
 */
namespace melveFen.Models.PropertyProxy {
    
    public class EnumDisplayNameProxy<T> where T : struct {
        
        private T currentEnumValue;
        
        private string currentValue;
        
        private string displayName;

        #region Constructor

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EnumDisplayNameProxy(T enumValue = default) {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.eQ0wbr4ziwVcW();
            // Only this constructor checks that T is an enum; the string constructor accepts any
            // struct.
            if (!typeof(T).IsEnum) {
                throw new System.InvalidOperationException(typeof(T).FullName + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(246484));
            }
            this.EnumValue = enumValue;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EnumDisplayNameProxy(string value) {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.eQ0wbr4ziwVcW();
            string value2;
            // Whitespace-only text is rejected too, and it also raises ArgumentNullException.
            if ((string.IsNullOrWhiteSpace(value) == false)) {
                value2 = value;
            }
            else {
                throw new System.ArgumentNullException(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(87948));
            }
            this.Value = value2;
        }

        #endregion
        
        
        public T EnumValue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.currentEnumValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The null check makes the first assignment go through even for default(T), so the
                // constructor always fills Value.
                if ((object.Equals(this.currentEnumValue, value) == true) && (this.currentValue != null)) {
                    return;
                }
                this.currentEnumValue = value;
                this.Value = this.currentEnumValue.ToString();
            }
        }
        
        public string DisplayName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.displayName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set {
                this.displayName = value;
            }
        }
        
        public string Value {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.currentValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                if ((object.Equals(this.currentValue, value) == true)) {
                    return;
                }
                this.currentValue = value;
                try {
                    // This re-enters the EnumValue setter; if the parsed value differs from the
                    // stored one, Value is set again to the enum's canonical ToString text before
                    // this line returns.
                    this.EnumValue = lanvaFen.EnumHelper.GetEnumFromValue<T>(this.currentValue);
                    // The result is null only when T is not an enum, which can happen only through
                    // the string constructor.
                    System.Enum displayBase = (this.currentEnumValue as System.Enum);
                    string requestedDisplayName = (displayBase == null ? null : lanvaFen.EnumHelper.GetEnumDisplayValue(displayBase));
                    this.DisplayName = (string.IsNullOrWhiteSpace(requestedDisplayName) ? this.currentValue.ToString() : requestedDisplayName);
                }
                catch (System.ArgumentException ) {
                    this.DisplayName = this.currentValue.ToString();
                }
            }
        }
    }
    
}
