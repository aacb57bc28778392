using System;
using System.Text;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;

// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    /// <summary>
    /// Class VariantName.
    /// </summary>
    internal class VariantName
    {
        #region Constants and Fields

        /// <summary>
        /// The index
        /// </summary>
        private readonly int m_Index;

        #endregion Constants and Fields

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantName"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <exception cref="System.ArgumentException">name</exception>
        public VariantName(string name)
        {
            // Null and empty names are rejected because every later step indexes into the name.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name");
            }

            // Minus one means "not an array element"; IsArray depends on this default.
            m_Index = -1;
            this.Name = name;

            // Find the parameter number after the "_r" or "_p" marker; the comparison is
            // case-sensitive so that only the lower-case markers are detected.
            int index = this.Name.IndexOf("_r", StringComparison.Ordinal);
            // An "_r" marker at position zero is not counted, so the name falls back to the "_p"
            // search.
            if (index > 0)
            {
                this.IsRParameter = true;
            }
            else
            {
                index = this.Name.IndexOf("_p", StringComparison.Ordinal);
            }

            // An "_p" marker is accepted even at position zero, unlike "_r".
            if (index >= 0)
            {
                // Text after the two-character marker is split on underscores. For example
                // "x_p1234_5" gives Number 1234 and index 5.
                var variantName = this.Name.Substring(index + 2).Split('_');
                ushort number;
                // A non-numeric or over-65535 number leaves Number at zero and the index at minus
                // one, so the name is treated as neither parameter nor array.
                if (ushort.TryParse(variantName[0], out number))
                {
                    this.Number = number;
                    if (variantName.Length > 1)
                    {
                        // A failed index parse sets m_Index to zero, so a non-numeric suffix still
                        // marks the name as an array element with index zero.
                        int.TryParse(variantName[1], out m_Index);
                    }
                }
            }
        }
        #endregion Construction and Destruction

        #region Properties

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; }

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public int Number { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is r parameter.
        /// </summary>
        /// <value><c>true</c> if this instance is r parameter; otherwise, <c>false</c>.</value>
        public bool IsRParameter { get; }

        /// <summary>
        /// A value indicating whether this instance is array or not
        /// </summary>
        public bool IsArray => m_Index >= 0;

        /// <summary>
        /// Gets the array index if it is array element
        /// </summary>
        /// <value>The index.</value>
        public int ArrayIndex => m_Index;

        #endregion Properties

        #region Public Methods and Operators

        /// <summary>
        /// Formats the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>System.String.</returns>
        public string Format(VariantFormat type)
        {
            var prefix = this.IsRParameter ? "r" : "p";
            var name = new StringBuilder();
            // Names without a parameter number format to an empty string for every format type.
            if (this.Number == 0)
            {
                return name.Append(string.Empty).ToString();
            }

            switch (type)
            {
                case VariantFormat.ParameterNumber:
                    {
                        // Parameter number form, for example "r47" or "p100[3]".
                        name.Append(string.Format("{0}{1}", prefix, this.Number));
                        if (this.IsArray)
                        {
                            name.Append(string.Format("[{0}]", m_Index));
                        }
                    }

                    break;

                case VariantFormat.VariableName:
                    {
                        // Variable name form pads the number to six digits and the index to four,
                        // for example "v_p000100_0003".
                        name.Append(string.Format("v_{0}{1:000000}", prefix, this.Number));
                        if (this.IsArray)
                        {
                            name.Append(string.Format("_{0:0000}", m_Index));
                        }
                    }

                    break;

                case VariantFormat.ArrayName:
                    {
                        // Array name form has no index, so all elements of one parameter map to
                        // the same name, for example "r_p000100".
                        name.Append(string.Format("r_{0}{1:000000}", prefix, this.Number));
                    }

                    break;

                default:
                    name.Append(string.Empty);
                    break;
            }

            return name.ToString();
        }

        #endregion Public Methods and Operators
    }
}
