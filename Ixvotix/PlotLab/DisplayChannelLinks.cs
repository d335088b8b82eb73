using System;
namespace Ixvotix.PlotLab
{
    /// <summary>
    /// Typed collection of channel links built on OptionalDisplayCollection. Each member delegates
    /// to the base class and adds no behaviour of its own.
    /// </summary>
    [System.ComponentModel.Editor(typeof(DisplayChannelLinksCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class DisplayChannelLinks : OptionalDisplayCollection<DisplayChannelLink>
    {
        /// <summary>
        /// Factory method. Creates <see cref="DisplayChannelLink"/> instance
        /// </summary>
        /// <param name="container">Container in which to store new instance</param>
        /// <param name="property_name">Name of new intance</param>
        /// <param name="other">Other instance</param>
        /// <returns>New instance</returns>
        protected override DisplayChannelLink CreateInstance(Vcl.IVclContainer container, string property_name, DisplayChannelLink other)
        {
            return new DisplayChannelLink(container, property_name, other);
        }
        /// <summary>
        /// Factory method. Creates instance <see cref="DisplayChannelLink"/>
        /// </summary>
        /// <returns>Newly created instance</returns>
        protected override DisplayChannelLink CreateInstance(int CollectionItem)
        {
            return new DisplayChannelLink(CollectionItem);
        }
        /// <summary>
        /// Factory method. Creates new <see cref="DisplayChannelLink"/> NULL instance
        /// </summary>
        /// <returns>Newly created instance</returns>
        protected override DisplayChannelLink CreateInstance()
        {
            return new DisplayChannelLink();
        }

        public DisplayChannelLink this[int index]
        {
            get
            {
                return base.GetItem(index);
            }
            set
            {
                base.SetItem(index, value);
            }
        }
        /// <summary>
        /// Add new channel link
        /// </summary>
        /// <returns>New channel link</returns>
        internal DisplayChannelLink IntAdd()
        {
            return base.IntAdd();
        }

        /// <summary>
        /// Insert new channel link
        /// </summary>
        /// <param name="index">Index in the collection</param>
        /// <param name="value">Source value</param>
        public void Insert(int index, DisplayChannelLink value)
        {
            base.Insert(index, value);
        }

        /// <summary>
        /// Add new channel link
        /// </summary>
        /// <param name="value">Value to be added</param>
        public void Add(DisplayChannelLink value)
        {
            base.Add(value);
        }

        /// <summary>
        /// Add empty channel link
        /// </summary>
        /// <returns>New channel link</returns>
        public DisplayChannelLink Add()
        {
            return base.Add();
        }

        /// <summary>
        /// Add n empty channel links
        /// </summary>
        /// <param name="count">Number of empty channel links to add</param>
        public override void Add(int count)
        {
            base.Add(count);
        }

        /// <summary>
        /// Add array of channel links
        /// </summary>
        /// <param name="value">Array of channel links to be added</param>
        public void AddRange(DisplayChannelLink[] value)
        {
            base.AddRange(value);
        }

        /// <summary>
        /// Remove channel link by index
        /// </summary>
        /// <param name="index">Index of channel link to delete</param>
        public void Remove(int index)
        {
            base.Remove(index);
        }

        /// <summary>
        /// Remove channel link
        /// </summary>
        /// <param name="value">Channel link to be deleted</param>
        public void Remove(DisplayChannelLink value)
        {
            base.Remove(value);
        }

        /// <summary>
        /// Find channel link
        /// </summary>
        /// <param name="value">Channel link to be found</param>
        /// <returns>Index of channel link or -1 if not found</returns>
        public int IndexOf(DisplayChannelLink value)
        {
            return base.List.IndexOf(value);
        }

        /// <summary>
        /// Kill internal storage
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            base.VCL_DestroyIntStorge();
        }

		/// <summary>
		/// These constructors only forward to the base class. The base class decides whether values
		/// are cached or bound to the native handle.
		/// </summary>
		public DisplayChannelLinks(int handle) : base(handle)
		{
		}

        public DisplayChannelLinks(Vcl.IVclContainer container, int handle, DisplayChannelLinks other) : base(container, handle, other)
        {
        }

		public DisplayChannelLinks(Vcl.IVclContainer container, int handle) : base(container, handle)
		{
		}

        public DisplayChannelLinks(Vcl.IVclContainer container, string property_name, DisplayChannelLinks other) : base(container, property_name, other)
        {
        }

		public DisplayChannelLinks(Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
		}

		public DisplayChannelLinks(Vcl.IVclContainer container) : base(container)
		{
		}

		public DisplayChannelLinks()
		{
		}
    }
}
