/*
 * Base class for one parameter's stored value. It pairs a descriptor with a value that subclasses
 * turn into and out of raw bytes through Update, SetValue and GetBytes. GetValueString gives an
 * empty string when Value is null.
 */
using Portable.Common;

namespace Portable.SolreRex.Parameters {
    public abstract class ControllerParameter {
        public ControllerParameterDescriptor Descriptor { get { return DescriptorInstance; } }

        public bool Include { get; set; }

        public abstract object Value { get; set; }
        public abstract void Update(byte[] source);

        public abstract void SetValue(byte[] bytes);
        public abstract byte[] GetBytes();

        protected ControllerParameter(ControllerParameterDescriptor descriptor) {
            DescriptorInstance = descriptor;
        }

        protected ControllerParameterDescriptor DescriptorInstance { get; set; }

        public virtual string GetValueString() {
            if (Value != null) {
                return Value.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Set to true by the subclasses' SetValue methods and by the string Value setter.
        /// </summary>
        public bool SetPending { get; set; }
    }
}
