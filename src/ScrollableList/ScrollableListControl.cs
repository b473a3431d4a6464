using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Models;

namespace ScrollableList
{
	/// <summary>
	/// this class is a list that scrolls vertically
	/// </summary>
	public class ScrollableListControl : Control
	{
		#region members
		private int scrollBarWidth;

		private int itemHeight = -1;
		private int selectedIndex = -1; // currently selected
		private Bitmap backBuffer;

        private VScrollBar scrollBar;
		private List<ContactRecord> items;
		#endregion
		
		#region events
		private EventHandler selectedIndexChanged;
		#endregion

		public ScrollableListControl()
		{
			// create and place the scrollbar
            scrollBar = new VScrollBar();
			scrollBarWidth = scrollBar.Width;
            scrollBar.Parent = this;
			scrollBar.Visible = false;
            
			// scroll one line at a time
            scrollBar.SmallChange = 1;
            
			// update our list when we scroll
            scrollBar.ValueChanged += new EventHandler(OnScrollValueChanged);
			
			items = new List<ContactRecord>();
		}
		
		#region properties
		public List<ContactRecord> GetItems(){
			return items;
		}
		protected Bitmap GetBackBuffer(){
			return backBuffer;
		}
		protected VScrollBar GetScrollBar(){
			return scrollBar;
		}

        public void SetScrollMaximum(int count)
		{
			scrollBar.Maximum = (count > 0) ? (count - 1) : count;
		}

		#endregion

		#region events		
		// selected
        public event EventHandler SelectedIndexChanged
		{
			add { 
				selectedIndexChanged += value;
			}
			remove { 
				selectedIndexChanged -= value;
			}
		}
		#endregion
		
		#region event handlers
		/// <summary>
		/// Handles mouse down events
		/// </summary>
		/// <param name="e">The event data</param>
        protected override void OnMouseDown(MouseEventArgs e)
		{
			// set the selected index
			SetSelectedIndex(scrollBar.Value + e.Y / ItemHeight);

			// if a valid ltem, then navigate
			if(GetSelectedIndex() != -1 && GetSelectedIndex() < GetItems().Count)
			{
				OnKeyDown(new KeyEventArgs(Keys.Return));
			}
		}
		
		
		/// <summary>
		/// Raises the <see cref="SelectedIndexChanged"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
        protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (selectedIndexChanged != null) selectedIndexChanged(this, e);
		}

		#endregion
		
		#region event triggers
		/// <summary>
		/// Gets the index of the currently selected item.
		/// </summary>
        public int GetSelectedIndex()
		{
            return selectedIndex;
		}

		/// <summary>
		/// Sets the currently selected item and raises the 
		/// <see cref="SelectedIndexChanged"/> event.
		/// </summary>
        public void SetSelectedIndex(int value)
		{
			selectedIndex = value;

			if (selectedIndexChanged != null) selectedIndexChanged(this, EventArgs.Empty);
		}
		
        protected void OnScrollValueChanged(object sender, EventArgs e)
		{			
			Refresh();
		}
		#endregion
		
		#region control specific
		/// <summary>
		/// Gets or sets the height of each item in the list.
		/// </summary>
		protected virtual int ItemHeight
		{
			get { return itemHeight; }
			set
			{
				itemHeight = value;
			}
		}
        public void EnsureItemVisible(int i)
		{
			if (i < scrollBar.Value)
				scrollBar.Value = i;
			else if (i >= scrollBar.Value + GetVisibleItemCount())
				scrollBar.Value = i - GetVisibleItemCount() + 1;

			// go ahead and repaint since the selection is going to cause that
			// anyway and we want to ensure the selection is updated on the screen
			Refresh();
		}
		#endregion

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			Keys key = e.KeyCode;
			switch(key){
				case Keys.Up:
					if (GetSelectedIndex() > scrollBar.Minimum){
						int previous = GetSelectedIndex() - 1;
						SetSelectedIndex(previous);
						EnsureItemVisible(previous);
						Refresh();
					}
					break;

				case Keys.Down:
					if (GetSelectedIndex() < scrollBar.Maximum){
						int next = GetSelectedIndex() + 1;
						SetSelectedIndex(next);
						EnsureItemVisible(next);
						Refresh();
					}
					break;

				case Keys.Right:
					break;

				default:
					break;
			}
			base.OnKeyDown(e);
		}
		
		/// <summary>
		/// Gets the number of items that are displayed at any one time
		/// </summary>
        protected int GetVisibleItemCount()
		{            
			if(scrollBar.Value + scrollBar.LargeChange > scrollBar.Maximum)
			    return scrollBar.Maximum - scrollBar.Value + 1;

			return scrollBar.LargeChange;
		}
		
		/// <summary>
		/// Resizes the control
		/// </summary>
		/// <param name="e"></param>
        protected override void OnResize(EventArgs e)
		{				
			int visibleCount;
			
			base.OnResize(e);
			Size size = ClientSize;
            visibleCount = size.Height / ItemHeight;
			
			try{
				// position the control
	            scrollBar.Bounds = new Rectangle(ClientSize.Width - scrollBarWidth, 0, scrollBarWidth, ClientSize.Height);
				if (backBuffer != null)
					backBuffer.Dispose();
			
				if (items.Count > visibleCount){
					// hook up scroll bar
					scrollBar.Visible = true;
					scrollBar.LargeChange = visibleCount;

					// reset bitmap with control dimensions
					backBuffer = new Bitmap(ClientSize.Width - scrollBarWidth - 1, ClientSize.Height - 2);
				}
				else{
					// handle small lists
					scrollBar.Visible = false;
					scrollBar.LargeChange = items.Count;

					// reset bitmap with control dimensions
					backBuffer = new Bitmap(ClientSize.Width - 1, ClientSize.Height - 2);
				}

				SetScrollMaximum(items.Count);
			}
			catch(Exception){			
			}
		}
		
        protected Color GetContrastColor(Color background)
		{
			if(background.Equals(Color.Empty)){
				return Color.Black;
			}
			
			int sum = background.R + background.G + background.B;
			if (sum > 256)
			{
				return Color.Black;
			}
			
			return Color.White;
		}
	}
}
