/*
 * Draws a scrollable list of ContactRecord items by hand into a back buffer, with three text rows
 * per item: a bold name row with the typed filter prefix marked, then either the upper-cased
 * company or a birthday with a day count, then a phone line. ComputeItemHeight has to run before
 * painting, because it sets ItemHeight and the left text padding from measured font heights. The
 * Enter key toggles a contact's IsChecked flag and keeps CheckedItems and SelectedCount in step.
 * OnPaint reads that flag to pick the row background, and reads the filter text from
 * DisplayProfile.Filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using App.Models;
using AppContext;
using GradientDrawing;
using ScrollableList;

namespace Controls
{
    public class OwnedDrawListBox : ScrollableListControl
    {
        public int MaxItems = 40;
        /// <summary>
        /// Count of checked contacts, raised and lowered only by the Enter toggle in OnKeyDown.
        /// </summary>
        public int SelectedCount;
        /// <summary>
        /// Left x offset for all text. It stays zero until ComputeItemHeight sets it.
        /// </summary>
        private int extendedPaddingLeft;
        /// <summary>
        /// Holds list indexes, boxed as ints, of the checked rows rather than the records
        /// themselves.
        /// </summary>
        public System.Collections.ArrayList CheckedItems = new System.Collections.ArrayList();

        Font nameFont;
        Font infoFont;

        SizeF nameSz = new SizeF();
        SizeF charactersSz = new SizeF();

        public bool ShowDates;

        public void ComputeItemHeight()
        {
            // These sizes and styles must match the fonts OnPaint creates, or the three text rows
            // will overlap or leave gaps.
            nameFont = new Font(Font.Name, 10, FontStyle.Bold);
            infoFont = new Font(Font.Name, 9, FontStyle.Regular);

            Graphics g = CreateGraphics();
            nameSz = g.MeasureString(StringHelper.DecodeBase64Unicode("QQA="), nameFont);
            charactersSz = g.MeasureString(StringHelper.DecodeBase64Unicode("QQA="), infoFont);

            // One name line plus two info lines plus one pixel for the separator line. For
            // example, heights of 16.4 and 14.7 give 16 + (int)29.4 + 1 = 46.
            ItemHeight = (int)(nameSz.Height) + (int)(charactersSz.Height * 2) + 1;
            g.Dispose();
            nameFont.Dispose();
            infoFont.Dispose();
            extendedPaddingLeft = 5;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color nameColor;
            ContactRecord contact = null;
            SolidBrush infoDisplayBrush = null;
            bool filtered = false;
            int filterLength = 0;
            string filterText = string.Empty;
            SizeF filterSize = new SizeF();
            string tempBirthday = string.Empty;
            string tempDaysTillBirthday = string.Empty;
            int days = 0;
            DateTime nextBirthday = new DateTime();
            
            // Updated on every paint so that scrolling follows changes in the item count.
            SetScrollMaximum(GetItems().Count);
            
            // Everything is drawn off-screen and copied to the control once at the end. Together
            // with the empty OnPaintBackground, the screen only ever gets a finished image.
            Graphics g = Graphics.FromImage(GetBackBuffer());
            GradientHelper.DrawGradient(g, this.ClientRectangle, Color.White, SystemColors.ScrollBar, GradientHelper.GradientDirection.Vertical);

            int yHeight = 0;
            
            Color borderColor = SystemColors.InactiveBorder;
            Pen borderPen = new Pen(borderColor);
            SolidBrush filterBrush = new SolidBrush(Color.White);
            SolidBrush foreBrush = new SolidBrush(ForeColor);

            nameFont = new Font(Font.Name, 10, FontStyle.Bold);
            infoFont = new Font(Font.Name, 9, FontStyle.Regular);

            // Only the rows in the visible window from the scroll position are drawn. The break
            // below stops early when fewer items remain.
            for (int i = GetScrollBar().Value; i < GetScrollBar().Value + GetVisibleItemCount(); i++)
            {
                if (GetItems().Count == 0 || i >= GetItems().Count) break;
                contact = GetItems()[i];
                
                filterLength = 0;
                filterText=string.Empty;

                // Checked and selected gives HotTrack, checked only gives ControlDark, and
                // selected only gives Highlight. Other rows get no fill, so the gradient shows
                // through.
                if (i == GetSelectedIndex() || contact.IsChecked)
                {
                    Color bgColor;
                    if (contact.IsChecked)
                    {
                        if (i == GetSelectedIndex())
                        {
                            bgColor = SystemColors.HotTrack;
                        }
                        else
                        {
                            bgColor = SystemColors.ControlDark;
                        }                        
                    }
                    else
                    {
                        bgColor = SystemColors.Highlight;
                    }
                    
                    using (SolidBrush bgBrush = new SolidBrush(bgColor))
                        g.FillRectangle(bgBrush, 0, yHeight, ClientSize.Width - (GetScrollBar().Visible ? GetScrollBar().Width : 2), ItemHeight);
                    nameColor = SystemColors.HighlightText;
                }
                else
                {
                    nameColor = ForeColor;
                }
                g.DrawLine(borderPen, 1, yHeight + ItemHeight, ClientSize.Width - (GetScrollBar().Visible ? GetScrollBar().Width : 2), yHeight + ItemHeight);


                infoDisplayBrush = new SolidBrush(nameColor);
                filterText = DisplayProfile.Filter;
                // Only the first painted item whose SortName starts with the filter
                // (case-insensitive, current culture) gets the prefix marked, because filtered
                // stays true for the rest of this paint. The prefix is drawn in ForeColor on a
                // white box and the rest in the row colour.
                if (filterText.Length > 0 && (contact.SortName.StartsWith(filterText, StringComparison.CurrentCultureIgnoreCase)) && !filtered)
                {
                    filterSize = g.MeasureString(contact.SortName.Substring(0, filterText.Length), nameFont);
                    filterLength = extendedPaddingLeft + (int)filterSize.Width;
                    // The box width is filterLength - 6, which is the prefix width minus one. Its
                    // height is the top third of the row, the name row.
                    g.FillRectangle(filterBrush, new Rectangle(extendedPaddingLeft, yHeight + 1, filterLength - 6, ItemHeight / 3));
                    g.DrawString(contact.SortName.Substring(0, filterText.Length), nameFont, foreBrush, extendedPaddingLeft, yHeight);
                    g.DrawString(contact.SortName.Substring(filterText.Length, contact.SortName.Length - filterText.Length), nameFont, infoDisplayBrush, filterLength, yHeight);
                    filtered = true;
                }
                else if (i == GetSelectedIndex() && filterText.Length > 0 && contact.SortName.Length >= filterText.Length)
                {
                    filterSize = g.MeasureString(contact.SortName.Substring(0, filterText.Length), nameFont);
                    filterLength = extendedPaddingLeft + (int)filterSize.Width;
                    g.FillRectangle(filterBrush, new Rectangle(extendedPaddingLeft, yHeight + 1, filterLength - 6, ItemHeight / 3));
                    g.DrawString(contact.SortName.Substring(0, filterText.Length), nameFont, foreBrush, extendedPaddingLeft, yHeight);
                    g.DrawString(contact.SortName.Substring(filterText.Length, contact.SortName.Length - filterText.Length), nameFont, infoDisplayBrush, filterLength, yHeight);
                }
                else
                {
                    g.DrawString(contact.SortName, nameFont, infoDisplayBrush, extendedPaddingLeft, yHeight);
                }
                
                if (!ShowDates)
                {
                    g.DrawString(contact.CompanyName.ToUpper(), infoFont, infoDisplayBrush, extendedPaddingLeft, yHeight + (ItemHeight / 3));
                }
                else
                {
                    // When the short-date text equals a fixed decoded string, the birthday counts
                    // as unset and the second row is drawn empty.
                    tempBirthday = contact.Birthday.ToShortDateString().Equals(StringHelper.DecodeBase64Unicode("MQAvADEALwAwADEA")) ? "" : contact.Birthday.ToShortDateString();
                    if (tempBirthday.Length > 0)
                    {
                        nextBirthday = contact.Birthday;
                        // Moves the birthday into the current year, so days is the difference in
                        // day of year. For example, today day 100 and birthday day 110 gives 10.
                        nextBirthday = nextBirthday.AddYears(DateTime.Now.Year - contact.Birthday.Year);
                        days = nextBirthday.DayOfYear - DateTime.Now.DayOfYear;                        
                        if (days >= 0)
                        {                            
                            tempDaysTillBirthday = string.Format(StringHelper.DecodeBase64Unicode("ewAwADoARAB9AA=="), days);                            
                        }
                        else
                        {
                            // The birthday has passed this year. For example, today day 300 and
                            // birthday day 50 gives -250 again after moving a year on, and 365 +
                            // (-250) = 115.
                            nextBirthday = nextBirthday.AddYears(1);
                            days = nextBirthday.DayOfYear - DateTime.Now.DayOfYear;                            
                            tempDaysTillBirthday = string.Format(StringHelper.DecodeBase64Unicode("ewAwADoARAB9AA=="), 365 + days);
                        }

                        // The day count is placed between two fixed decoded strings after the
                        // date.
                        tempBirthday += StringHelper.DecodeBase64Unicode("IAAoAA==") + tempDaysTillBirthday + StringHelper.DecodeBase64Unicode("IABkAGEAeQBzACAAbABlAGYAdAApAA==");
                    }

                    g.DrawString(tempBirthday, infoFont, infoDisplayBrush, extendedPaddingLeft, yHeight + (ItemHeight / 3));
                }
                // Painting overwrites Nickname with the phone chosen by PhoneRank plus a decoded
                // suffix. For any other rank, the stored Nickname is drawn unchanged.
                if (contact.PhoneRank == ContactRecord.HomePhoneRank)
                {
                    contact.Nickname = contact.HomePhone + StringHelper.DecodeBase64Unicode("IAAoAEgAKQA=");
                }
                else if (contact.PhoneRank == ContactRecord.MobilePhoneRank)
                {
                    contact.Nickname = contact.MobilePhone + StringHelper.DecodeBase64Unicode("IAAoAE0AKQA=");
                }
                else if (contact.PhoneRank == ContactRecord.BusinessPhoneRank)
                {
                    contact.Nickname = contact.BusinessPhone + StringHelper.DecodeBase64Unicode("IAAoAFcAKQA=");
                }
                // Third row, drawn at two thirds of the item height.
                g.DrawString(contact.Nickname, infoFont, infoDisplayBrush, extendedPaddingLeft, yHeight + ((ItemHeight * 2) / 3));
                infoDisplayBrush.Dispose();

                yHeight += ItemHeight;
            }
            nameFont.Dispose();
            infoFont.Dispose();
            borderPen.Dispose();
            filterBrush.Dispose();
            foreBrush.Dispose();
            // Copies the buffer offset by one pixel, and only then disposes the buffer's Graphics.
            e.Graphics.DrawImage(GetBackBuffer(), 1, 1);
            g.Dispose();
        }

        protected override void OnPaintBackground(PaintEventArgs e) { }

        /// <summary>
        /// Enter toggles the selected contact. Every key, Enter included, still reaches the base
        /// handler afterwards.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            ContactRecord contact = null;
            if (e.KeyCode == Keys.Enter)
            {
                if (GetSelectedIndex() >= 0 && GetSelectedIndex() < GetItems().Count)
                {
                    contact = GetItems()[GetSelectedIndex()];
                    if (!contact.IsChecked)
                    {
                        contact.IsChecked = true;
                        // Stores the index rather than the record, so CheckedItems matches row
                        // positions at the time of checking.
                        CheckedItems.Add(GetSelectedIndex());
                        SelectedCount++;
                    }
                    else
                    {
                        contact.IsChecked = false;
                        // Removes the first boxed int equal to the index. If none matches, nothing
                        // is removed.
                        CheckedItems.Remove(GetSelectedIndex());
                        SelectedCount--;
                    }
                    Refresh();
                }
                // Marked handled whenever Enter is pressed, even with no valid selection.
                e.Handled = true;
            }
                        
            base.OnKeyDown(e);
        }
    }
}
