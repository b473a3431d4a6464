/*
 * Shows an owner-drawn, scrollable list of files found under a folder, where the user can select
 * rows, toggle a check on a row and see the part of each name that matches a search prefix marked.
 * DirectoryListControl collects the paths recursively when it is constructed, sorts them, and
 * moves the selection with Up/Down. It also lays out a vertical scroll bar and an off-screen
 * bitmap whenever the control is resized. HighlightingFileList paints the visible rows into that
 * bitmap and keeps one bit per file for the checked state. InitializeItemHeight has to run before
 * the first resize: OnResize skips layout while ItemHeight is not positive, and the bitmap stays
 * null until that layout runs.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Directories;
using ContactSearch;
using GradientDrawing;

namespace App.Listing
{
	public class HighlightingFileList : DirectoryListControl
	{
		private int textLeft;
		/// <summary>
		/// Raised and lowered by OnKeyDown as bits flip; SetCheckedCount replaces the number
		/// without touching any bits.
		/// </summary>
		private int checkedCount;
		/// <summary>
		/// One bit per file, indexed like GetFileList(). Its length is fixed from the list as it
		/// stood at construction.
		/// </summary>
		private BitArray checkedItems;
		private Font itemFont;
		private SizeF charSize=new SizeF();
	
		public HighlightingFileList(string sourceFolder)
			: base(sourceFolder)
		{
			// The base constructor has already filled the file list, so the bit array gets one
			// slot per file found.
			checkedItems = new BitArray(GetFileList().Count);
			checkedItems.SetAll(false);
		}
	
		public void InitializeItemHeight()
		{
			Graphics graphics=this.CreateGraphics();
			this.itemFont=new Font(Font.Name,10.0F,FontStyle.Bold);
			// Measures a sample string in the bold 10pt font to size rows. The extra pixel leaves
			// room for the separator line that OnPaint draws at itemTop+ItemHeight.
			this.charSize=graphics.MeasureString(StringHelper.DecodeBase64Unicode("QQA="),itemFont);
			this.ItemHeight=(int)charSize.Height+1;
			this.textLeft=5;
	
			graphics.Dispose();
		}
		public int GetCheckedCount()
		{
			return checkedCount;
		}
		public void SetCheckedCount(int value)
		{
			checkedCount=value;
		}
		public BitArray GetCheckedItems()
		{
			return checkedItems;
		}
	
		/// <summary>
		/// Draws GetVisibleCount() rows, starting at the scroll bar's Value, into the off-screen
		/// bitmap. Row fill: checked and selected uses HotTrack, checked only uses ControlDark,
		/// selected only uses Highlight, and any other row is left on the gradient.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Color textColor;Color backColor;Color borderColor;
	
			FileInfo fi=null;
			// Reset inside the filled-row branch, which every checked row enters, so the value
			// never carries over to the next row.
			bool isChecked=false;
			string line=string.Empty;
			// Stays true after the first visible row whose name starts with the search text, so
			// only that row takes the first highlighting branch.
			bool matched=false;
			int startx=0;
			string searchText=string.Empty;
			SizeF sz=new SizeF();
	
			Graphics g=Graphics.FromImage(GetBuffer());
			GradientHelper.DrawGradient(g,ClientRectangle,Color.White,SystemColors.ScrollBar,GradientHelper.GradientDirection.Horizontal);
			int itemTop=0;
	
			borderColor=SystemColors.InactiveBorder;
			Pen borderPen=new Pen(borderColor);
			SolidBrush markBrush=new SolidBrush(Color.White);
			SolidBrush foreBrush=new SolidBrush(ForeColor);
	
			// Recreated on every paint and disposed at the end of this method.
			itemFont=new Font(Font.Name,10.0F,FontStyle.Bold);
			for(int i=GetScrollBar().Value;i<GetScrollBar().Value+GetVisibleCount();i++){
				// An empty list ends the loop before GetFileList()[i] is indexed.
				if(GetFileList().Count==0)
					break;
				startx=0;
				searchText=string.Empty;
				fi=new FileInfo((string)GetFileList()[i]);
				if(GetCheckedItems().Get(i))
					isChecked=true;
				if(i==GetSelectedIndex() || isChecked){
					if(isChecked){
						if(i==GetSelectedIndex())
							backColor=SystemColors.HotTrack;
						else
							backColor=SystemColors.ControlDark;
					}
					else{
						backColor=SystemColors.Highlight;
					}
					using(SolidBrush backBrush=new SolidBrush(backColor))
						g.FillRectangle(backBrush,0,itemTop,ClientSize.Width-(GetScrollBar().Visible?GetScrollBar().Width:2),ItemHeight);
					textColor=SystemColors.HighlightText;
					isChecked=false;
				}
				else{
					textColor=ForeColor;
				}
				g.DrawLine(borderPen,1,itemTop+ItemHeight,ClientSize.Width-(GetScrollBar().Visible?GetScrollBar().Width:2),itemTop+ItemHeight);
				SolidBrush textBrush=new SolidBrush(textColor);
				// Removes the extension text from the name, e.g. "report.txt" becomes "report".
				line=fi.Name.Replace(fi.Extension,"");
				searchText=ContactSearchForm.SearchText;
				// Prefix marking: textLeft 5 plus a measured prefix width of 20.6 gives startx 25.
				// A white box 21 pixels wide then sits behind the prefix, which is drawn in
				// ForeColor, and the rest of the name is drawn from x 25 in the row's text colour.
				if(searchText.Length>0 && line.StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase) && !matched){
					sz=g.MeasureString(line.Substring(0,searchText.Length),itemFont);
					startx=textLeft+(int)sz.Width;
					g.FillRectangle(markBrush,new Rectangle(textLeft,itemTop+1,startx-4,ItemHeight));
					g.DrawString(line.Substring(0,searchText.Length),itemFont,foreBrush,textLeft,itemTop);
					g.DrawString(line.Substring(searchText.Length,line.Length-searchText.Length),itemFont,textBrush,startx,itemTop);
					matched=true;
				}
				else if(i==GetSelectedIndex() && searchText.Length > 0 && line.Length >= searchText.Length){
					sz=g.MeasureString(line.Substring(0,searchText.Length),itemFont);
					startx=textLeft+(int)sz.Width;
					g.FillRectangle(markBrush,new Rectangle(textLeft,itemTop+1,startx-4,ItemHeight));
					g.DrawString(line.Substring(0,searchText.Length),itemFont,foreBrush,textLeft,itemTop);
					g.DrawString(line.Substring(searchText.Length,line.Length-searchText.Length),itemFont,textBrush,startx,itemTop);
				}
				else{
					g.DrawString(line,itemFont,textBrush,textLeft,itemTop);
				}
				textBrush.Dispose();
				itemTop+=ItemHeight;
			}
			itemFont.Dispose();
			borderPen.Dispose();
			markBrush.Dispose();
			foreBrush.Dispose();
			// Offset by one pixel, because the bitmap is one pixel narrower and two pixels shorter
			// than the client area.
			e.Graphics.DrawImage(GetBuffer(),1,1);
			g.Dispose();
		}
	
		/// <summary>
		/// Left empty, so no default erase runs and the surface comes only from OnPaint's bitmap
		/// copy.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
	
		/// <summary>
		/// Return flips the selected file's bit and adjusts the count, but only for an index inside
		/// the list. Mouse clicks on a row reach this method as a synthetic Return from
		/// OnMouseDown. Every key is marked handled, and the base then deals with Up/Down.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
			{
				if(GetSelectedIndex()>=0 && GetSelectedIndex()<GetFileList().Count)
				{
					if(GetCheckedItems().Get(GetSelectedIndex())){
						GetCheckedItems().Set(GetSelectedIndex(),false);
						checkedCount--;
					}
					else{
						GetCheckedItems().Set(GetSelectedIndex(),true);
						checkedCount++;
					}
					Refresh();
				}
			}
			e.Handled=true;
			base.OnKeyDown(e);
		}
	}
}
namespace App.Sorting
{
	public class FileNameComparer : IComparer
	{
		/// <summary>
		/// Compares only the file-name parts, ignoring directories, using culture-sensitive string
		/// comparison. A non-string argument throws InvalidCastException at the cast.
		/// </summary>
		public int Compare(object x, object y)
		{
			FileInfo x_file=new FileInfo((string)x);
			FileInfo y_file=new FileInfo((string)y);
			return x_file.Name.CompareTo(y_file.Name);
		}
	}
}
namespace App.Registration
{
	public class RegistrationForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		public System.Windows.Forms.Label CodeLabel;
		private System.Windows.Forms.MenuItem okMenuItem;
		public System.Windows.Forms.TextBox CodeTextBox;
		private System.Windows.Forms.Label infoLabel;
		public RegistrationForm()
		{
			// The wait cursor stays up only while the child controls are built.
			Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
			InitializeComponent();
			Cursor.Current=System.Windows.Forms.Cursors.Default;
		}
	
		/// <summary>
		/// Setting DialogResult closes the form when it has been shown modally.
		/// </summary>
		private void OnOkClick(object sender,EventArgs e)
		{
			DialogResult=System.Windows.Forms.DialogResult.OK;
		}
	
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds one OK menu item, two labels and a text box limited to five characters; the
		/// visible strings pass through DecodeBase64Unicode.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu=new MainMenu();
			this.okMenuItem=new System.Windows.Forms.MenuItem();
			this.CodeLabel=new System.Windows.Forms.Label();
			this.CodeTextBox=new System.Windows.Forms.TextBox();
			this.infoLabel=new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.mainMenu.MenuItems.Add(this.okMenuItem);
			this.okMenuItem.Text=StringHelper.DecodeBase64Unicode("TwBLAA==");
			this.okMenuItem.Click+=new System.EventHandler(this.OnOkClick);
			this.CodeLabel.Location=new System.Drawing.Point(11,135);
			this.CodeLabel.Name=StringHelper.DecodeBase64Unicode("");
			this.CodeLabel.Size=new System.Drawing.Size(152,17);
			this.CodeLabel.Text=StringHelper.DecodeBase64Unicode("RQBuAHQAZQByACAAUgBlAGcAaQBzAHQAcgBhAHQAaQBvAG4AIABDAG8AZABlADoA");
			this.CodeTextBox.Location=new System.Drawing.Point(58,163);
			this.CodeTextBox.MaxLength=5;
			this.CodeTextBox.Name=StringHelper.DecodeBase64Unicode("YwBvAGQAZQBCAG8AeAA=");
			this.CodeTextBox.Size=new System.Drawing.Size(106,21);
			this.CodeTextBox.TabIndex=1;
			this.infoLabel.Location=new System.Drawing.Point(4,15);
			this.infoLabel.Name=StringHelper.DecodeBase64Unicode("");
			this.infoLabel.Size=new System.Drawing.Size(216,76);
			this.infoLabel.Text=StringHelper.DecodeBase64Unicode("VwBlACAAaABvAHAAZQAgAHkAbwB1ACAAaABhAHYAZQAgAGUAbgBqAG8AeQBlAGQAIAB0AGgAZQAgAFQAcgBpAGEAbAAuACAAVABvACAAYwBvAG4AdABpAG4AdQBlACAAdQBzAGkAbgBnACAAdABoAGkAcwAgAHAAcgBvAGQAdQBjAHQAIABwAGwAZQBhAHMAZQAgAGIAdQB5ACAAdABoAGkAcwAgAGYAcgBvAG0AIAB0AGgAZQAgAHcAZQBiAHMAaQB0AGUAIAB3AGgAZQByAGUAIAB5AG8AdQAgAGQAbwB3AG4AbABvAGEAZABlAGQAIAB0AGgAZQAgAFQAcgBpAGEAbAAuAA==");
			this.AutoScaleDimensions=new System.Drawing.SizeF(96F,96F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll=true;
			this.ClientSize=new System.Drawing.Size(238,268);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.CodeTextBox);
			this.Controls.Add(this.CodeLabel);
			this.Menu=this.mainMenu;
			this.Name=StringHelper.DecodeBase64Unicode("UgBlAGcAaQBzAHQAZQByAEYAbwByAG0A");
			this.Text=StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			this.ResumeLayout(false);
		}
	}
}
namespace App.Directories
{
	public class DirectoryListControl : System.Windows.Forms.Control
	{
		private int scrollBarWidth;
		private Bitmap buffer;
		private VScrollBar scrollBar;
		private ArrayList files;
		private EventHandler selectionChanged;
		/// <summary>
		/// A value of -1 means not yet measured; OnResize does no layout until this value is
		/// positive.
		/// </summary>
		private int itemHeight=-1;
		/// <summary>
		/// A value of -1 means nothing is selected.
		/// </summary>
		private int selectedIndex=-1;
	
		public DirectoryListControl(string sourceDir)
		{
			scrollBar=new VScrollBar();
			scrollBarWidth=scrollBar.Width;
			scrollBar.Parent=this;
			scrollBar.Visible=false;
			scrollBar.SmallChange=1;
			scrollBar.ValueChanged+=new EventHandler(OnScrollValueChanged);
			if(Directory.Exists(sourceDir)){
				try{
					// An exception while searching leaves an empty list. Sort compares full paths,
					// so files from the same directory end up next to each other.
					files=new ArrayList(FindFiles(sourceDir,true));
					if(files.Count > 0)
						files.Sort();
				}catch(Exception){
					files=new ArrayList();
				}
			}
			else{
				files=new ArrayList();
			}
		}
	
		public ArrayList GetFileList()
		{
			return files;
		}
		public void SetFileList(ArrayList value)
		{
			files=value;
		}
		/// <summary>
		/// Collects matches in this directory first, then recurses depth-first. An error in one
		/// directory returns what that call had gathered so far, and parent calls keep their own
		/// results.
		/// </summary>
		private string[] FindFiles(string path,bool recursive)
		{
			ArrayList found=new ArrayList();
			try
			{
				if(Directory.Exists(path))
				{
					found.AddRange(Directory.GetFiles(path,StringHelper.DecodeBase64Unicode("KgAuAHYAYwBmAA==")));
					if(recursive)
					{
						string[] subDirs=Directory.GetDirectories(path);
						for(int i=0;i<subDirs.Length;i++)
						{
							found.AddRange(FindFiles(subDirs[i],recursive));
						}
					}
				}
			}
			catch(Exception)
			{
			}
			return found.ToArray(typeof(string)) as string[];
		}
		protected Bitmap GetBuffer()
		{
			return buffer;
		}
		protected VScrollBar GetScrollBar()
		{
			return scrollBar;
		}
		/// <summary>
		/// The Synchronized attribute makes add and remove lock on the instance.
		/// </summary>
		public event EventHandler SelectionChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{selectionChanged+=value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{selectionChanged-=value;}
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// The row is worked out from Y, e.g. Value 10, Y 45 and ItemHeight 20 give index 12. A
			// click below the last file still sets the selection but triggers no Return.
			SetSelectedIndex(scrollBar.Value+e.Y/ItemHeight);
			if(GetSelectedIndex() != -1 && GetSelectedIndex() < GetFileList().Count)
				OnKeyDown(new KeyEventArgs(Keys.Return));
		}
		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if(selectionChanged!=null)
				selectionChanged(this,e);
		}
		public int GetSelectedIndex()
		{
			return selectedIndex;
		}
		public void SetSelectedIndex(int value)
		{
			selectedIndex=value;
			if(selectionChanged != null)
				selectionChanged(this,EventArgs.Empty);
		}
		protected void OnScrollValueChanged(object sender,EventArgs e)
		{
			Refresh();
		}
		protected virtual int ItemHeight
		{
			get {return itemHeight;}
			set {itemHeight=value;}
		}
		/// <summary>
		/// Scrolls as little as possible. With Value 0 and 8 visible rows, index 10 moves Value to
		/// 3 so that index 10 becomes the last visible row.
		/// </summary>
		public void EnsureVisible(int index)
		{
			if(index < scrollBar.Value)
				scrollBar.Value=index;
			else if(index >= (scrollBar.Value+GetVisibleCount()))
				scrollBar.Value=index-GetVisibleCount()+1;
			Refresh();
		}
		protected override bool IsInputKey(Keys keyData)
		{
			return keyData==Keys.Up || keyData==Keys.Down || base.IsInputKey(keyData);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch(e.KeyCode){
			case System.Windows.Forms.Keys.Down:
				// Maximum is Count-1, so Down stops at the last file; from -1 it moves to 0.
				if(GetSelectedIndex() < scrollBar.Maximum){
					SetSelectedIndex(GetSelectedIndex()+1);
					EnsureVisible(GetSelectedIndex());
					Refresh();
				}
				break;
			case System.Windows.Forms.Keys.Up:
				// Minimum is the scroll bar default, so Up stops at index 0.
				if(GetSelectedIndex() > scrollBar.Minimum){
					SetSelectedIndex(GetSelectedIndex()-1);
					EnsureVisible(GetSelectedIndex());
					Refresh();
				}
				break;
			}
			base.OnKeyDown(e);
		}
		/// <summary>
		/// Near the end fewer rows are visible. With Maximum 19, LargeChange 8 and Value 15, the
		/// count is 19-15+1 = 5.
		/// </summary>
		protected int GetVisibleCount()
		{
			if(scrollBar.Value+scrollBar.LargeChange > scrollBar.Maximum)
				return scrollBar.Maximum-scrollBar.Value+1;
			return scrollBar.LargeChange;
		}
		/// <summary>
		/// The client size is captured before the base handler runs. The scroll bar appears only
		/// when there are more files than whole rows fit, and in that case the bitmap width leaves
		/// out the bar.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			int lines;
			Size size=ClientSize;
			base.OnResize(e);
			if(ItemHeight<=0)
				return;
			lines=size.Height/ItemHeight;
			scrollBar.Bounds=new Rectangle(ClientSize.Width-scrollBarWidth,0,scrollBarWidth,ClientSize.Height);
			if(buffer!=null)
				buffer.Dispose();
			if(files.Count>lines){
				scrollBar.Visible=true;
				scrollBar.LargeChange=lines;
				buffer=new Bitmap(ClientSize.Width-scrollBarWidth-1,ClientSize.Height-2);
			}
			else{
				scrollBar.Visible=false;
				scrollBar.LargeChange=files.Count;
				buffer=new Bitmap(ClientSize.Width-1,ClientSize.Height-2);
			}
			// An empty list gives Maximum -1.
			scrollBar.Maximum=files.Count-1;
		}
		/// <summary>
		/// Picks black or white text from the summed RGB: (100,100,100) sums to 300 and gives
		/// black, while (80,80,80) sums to 240 and gives white. Color.Empty gives black.
		/// </summary>
		protected Color GetTextColor(Color background)
		{
			if(background.Equals(Color.Empty)) return Color.Black;
			int sum=background.R+background.G+background.B;
			if(sum>256) return Color.Black; else return Color.White;
		}
	}
}
namespace App.Messages
{
	public class MessageForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public so that code outside the form can set the message text.
		/// </summary>
		public System.Windows.Forms.Label MessageLabel;
		public MessageForm()
		{
			InitializeComponent();
		}
	
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.MessageLabel=new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.MessageLabel.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right)));
			this.MessageLabel.ForeColor=System.Drawing.SystemColors.ActiveCaptionText;
			this.MessageLabel.Location=new System.Drawing.Point(10,20);
			this.MessageLabel.Name=StringHelper.DecodeBase64Unicode("cwB0AGEAdAB1AHMATABhAGIAZQBsAA==");
			this.MessageLabel.Size=new System.Drawing.Size(152,100);
			this.MessageLabel.Text=StringHelper.DecodeBase64Unicode("");
			this.MessageLabel.TextAlign=System.Drawing.ContentAlignment.TopCenter;
			this.AutoScaleDimensions=new System.Drawing.SizeF(96F,96F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll=true;
			this.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(85)))),((int)(((byte)(169)))),((int)(((byte)(85)))));
			this.ClientSize=new System.Drawing.Size(176,220);
			this.Controls.Add(this.MessageLabel);
			this.ForeColor=System.Drawing.SystemColors.ActiveCaptionText;
			this.Name=StringHelper.DecodeBase64Unicode("");
			this.Text=StringHelper.DecodeBase64Unicode("MQBUAG8AdQBjAEgAIABDAG8AbgB0AGEAYwB0AHMA");
			this.ResumeLayout(false);
		}
	}
}
internal class StringHelper
{
	internal static void ApplyFlag(bool flag)
	{
	}
	/// <summary>
	/// Subtracts each character's low byte from 255, e.g. 'A' (65) becomes (char)190. Any high byte
	/// is dropped by the byte cast.
	/// </summary>
	internal static string DecodeXor(string x)
	{
		string y="";
		for(int i = 0; i < x.Length; i++){
			y+=(char)(255 - ((byte)x[i]));
		}
		return y;
	}
	/// <summary>
	/// Input that is not valid Base64 is returned unchanged; valid input is decoded as UTF-16
	/// little-endian text.
	/// </summary>
	internal static string DecodeBase64Unicode(string x)
	{
		byte[] decodedBytes;
		try{
			decodedBytes = Convert.FromBase64String(x);
		}catch(FormatException){
			return x;
		}
		return System.Text.Encoding.Unicode.GetString(decodedBytes, 0, decodedBytes.Length);
	}
	internal extern static bool TryLockFile(string path,int flags);
	internal extern static bool TryUnlockFile(string path,int flags);
	internal extern static void DeleteFile(string path);
	internal static int GetDefaultInt()
	{
		return 0;
	}
	internal static object GetNullObject()
	{
		return null;
	}
	internal static void DoNothing()
	{
	}
}
namespace SELLATIX.Properties
{
	[DebuggerNonUserCode()]
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;
		internal Resources()
		{
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager {
			get {
				if (ReferenceEquals(resourceMan, null)) {
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SELLATIX.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
	}
}
namespace App.Options
{
	public enum KeyModifiers : int
	{
		/// <summary>
		/// The values are distinct bits, so they can be combined, e.g. Control|Shift is 6.
		/// </summary>
		None=0,Alt=1,Control=2,Shift=4,Windows=8,KeyUp=4096,
	}
}
