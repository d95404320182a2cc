using System.Windows;
using System.Windows.Ria;
namespace MyColorSprite {
    public sealed class RiaContext : System.Windows.Ria.RiaContextBase {
        public RiaContext() {
        }

        /// <summary>
        /// Gets the singleton <see cref="RiaContext"/> instance.
        /// </summary>
        /// <remarks>
        /// For more information about the singleton context, see <see cref="RiaContextBase.Current"/>.
        /// </remarks>
        public new static RiaContext Current {
            get {
                // The cast yields null when no context is set and throws InvalidCastException when
                // another RiaContextBase subtype is current.
                return ((RiaContext)(System.Windows.Ria.RiaContextBase.Current));
            }
        }
    }
}
