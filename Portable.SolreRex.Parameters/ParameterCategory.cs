/*
 * A tree node that groups parameter descriptors under a name, with child categories beneath it.
 * Both constructors create empty Parameters and Categories lists, so callers can add to them
 * without null checks. The parent link is set only by the two-argument constructor and is not
 * exposed.
 */
using System.Collections.Generic;

namespace Portable.SolreRex.Parameters {
    /// <summary>
    /// Represents a category of parameters and sub-categories
    /// </summary>
    public class ParameterCategory {
        public string Name { get; set; }

        public IList<ControllerParameterDescriptor> Parameters { get; private set; }

        /// <summary>
        /// Represents any sub-categories of this category
        /// </summary>
        public IList<ParameterCategory> Categories { get; private set; }

        private ParameterCategory parent;

        public ParameterCategory() {
            Parameters = new List<ControllerParameterDescriptor>();
            Categories = new List<ParameterCategory>();
        }

        public ParameterCategory(ParameterCategory parent, string name) {
            this.parent = parent;
            Name = name;
            Parameters = new List<ControllerParameterDescriptor>();
            Categories = new List<ParameterCategory>();
        }

    }
}
