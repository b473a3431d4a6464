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
        public int SelectedCount;
        private int extendedPaddingLeft;
        public System.Collections.ArrayList CheckedItems = new System.Collections.ArrayList();

        Font nameFont;
        Font infoFont;

        SizeF nameSz = new SizeF();
        SizeF charactersSz = new SizeF();

        public bool ShowDates;

        public void ComputeItemHeight()
        {
            nameFont = new Font(Font.Name, 10, FontStyle.Bold);
            infoFont = new Font(Font.Name, 9, FontStyle.Regular);

            Graphics g = CreateGraphics();
            nameSz = g.MeasureString(StringHelper.DecodeBase64Unicode("QQA="), nameFont);
            charactersSz = g.MeasureString(StringHelper.DecodeBase64Unicode("QQA="), infoFont);

            ItemHeight = (int)(nameSz.Height) + (int)(charactersSz.Height * 2) + 1;
            g.Dispose();
            nameFont.Dispose();
            infoFont.Dispose();
            extendedPaddingLeft = 5;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color nameColor;
            ContactRecord oC = null;
            SolidBrush infoDisplayBrush = null;
            bool filtered = false;
            int filterLenght = 0;
            string filterText = string.Empty;
            SizeF filterSize = new SizeF();
            string tempBirthday = string.Empty;
            string tempDaysTillBirthday = string.Empty;
            int days = 0;
            DateTime dim = new DateTime();
            
            GetScrollBar().Maximum = GetItems().Count - 1;
            
            Graphics g = Graphics.FromImage(GetBackBuffer());
            GradientHelper.DrawGradient(g, this.ClientRectangle, Color.White, SystemColors.ScrollBar, GradientHelper.GradientDirection.Vertical);

            int yHeight = 0;
            
            Color borderColor = SystemColors.InactiveBorder;
            Pen borderPen = new Pen(borderColor);
            SolidBrush filterBrush = new SolidBrush(Color.White);
            SolidBrush foreBrush = new SolidBrush(ForeColor);

            nameFont = new Font(Font.Name, 10, FontStyle.Bold);
            infoFont = new Font(Font.Name, 9, FontStyle.Regular);

            for (int i = GetScrollBar().Value; i < GetScrollBar().Value + GetVisibleItemCount(); i++)
            {
                if (GetItems().Count == 0 || i >= GetItems().Count) break;
                oC = GetItems()[i];
                
                filterLenght = 0;
                filterText=string.Empty;

                if (i == GetSelectedIndex() || oC.IsFavorite)
                {
                    Color bgColor;
                    if (oC.IsFavorite)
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
                if (filterText.Length > 0 && (oC.SortName.StartsWith(filterText, StringComparison.CurrentCultureIgnoreCase)) && !filtered)
                {
                    filterSize = g.MeasureString(oC.SortName.Substring(0, filterText.Length), nameFont);
                    filterLenght = extendedPaddingLeft + (int)filterSize.Width;
                    g.FillRectangle(filterBrush, new Rectangle(extendedPaddingLeft, yHeight + 1, filterLenght - 6, ItemHeight / 3));
                    g.DrawString(oC.SortName.Substring(0, filterText.Length), nameFont, foreBrush, extendedPaddingLeft, yHeight);
                    g.DrawString(oC.SortName.Substring(filterText.Length, oC.SortName.Length - filterText.Length), nameFont, infoDisplayBrush, filterLenght, yHeight);
                    filtered = true;
                }
                else if (i == GetSelectedIndex() && filterText.Length > 0 && oC.SortName.Length >= filterText.Length)
                {
                    filterSize = g.MeasureString(oC.SortName.Substring(0, filterText.Length), nameFont);
                    filterLenght = extendedPaddingLeft + (int)filterSize.Width;
                    g.FillRectangle(filterBrush, new Rectangle(extendedPaddingLeft, yHeight + 1, filterLenght - 6, ItemHeight / 3));
                    g.DrawString(oC.SortName.Substring(0, filterText.Length), nameFont, foreBrush, extendedPaddingLeft, yHeight);
                    g.DrawString(oC.SortName.Substring(filterText.Length, oC.SortName.Length - filterText.Length), nameFont, infoDisplayBrush, filterLenght, yHeight);
                }
                else
                {
                    g.DrawString(oC.SortName, nameFont, infoDisplayBrush, extendedPaddingLeft, yHeight);
                }
                
                if (!ShowDates)
                {
                    g.DrawString(oC.CompanyName.ToUpper(), infoFont, infoDisplayBrush, (float)extendedPaddingLeft, (float)(yHeight + (ItemHeight / 3)));
                }
                else
                {
                    tempBirthday = oC.Birthday.ToShortDateString().Equals(StringHelper.DecodeBase64Unicode("MQAvADEALwAwADEA")) ? "" : oC.Birthday.ToShortDateString();
                    if (tempBirthday.Length > 0)
                    {
                        dim = oC.Birthday;
                        dim = dim.AddYears((DateTime.Now).Year - oC.Birthday.Year);
                        days = dim.DayOfYear - DateTime.Now.DayOfYear;                        
                        if (days >= 0)
                        {                            
                            tempDaysTillBirthday = string.Format(StringHelper.DecodeBase64Unicode("ewAwADoARAB9AA=="), days);                            
                        }
                        else
                        {
                            dim = dim.AddYears(1);
                            days = dim.DayOfYear - DateTime.Now.DayOfYear;                            
                            tempDaysTillBirthday = string.Format(StringHelper.DecodeBase64Unicode("ewAwADoARAB9AA=="), 365 + days);
                        }

                        tempBirthday += StringHelper.DecodeBase64Unicode("IAAoAA==") + tempDaysTillBirthday + StringHelper.DecodeBase64Unicode("IABkAGEAeQBzACAAbABlAGYAdAApAA==");
                    }

                    g.DrawString(tempBirthday, infoFont, infoDisplayBrush, (float)extendedPaddingLeft, (float)(yHeight + (ItemHeight / 3)));
                }
                if (oC.PhoneRank == ContactRecord.HomePhoneRank)
                {
                    oC.Nickname = oC.HomePhone + StringHelper.DecodeBase64Unicode("IAAoAEgAKQA=");
                }
                else if (oC.PhoneRank == ContactRecord.MobilePhoneRank)
                {
                    oC.Nickname = oC.MobilePhone + StringHelper.DecodeBase64Unicode("IAAoAE0AKQA=");
                }
                else if (oC.PhoneRank == ContactRecord.BusinessPhoneRank)
                {
                    oC.Nickname = oC.BusinessPhone + StringHelper.DecodeBase64Unicode("IAAoAFcAKQA=");
                }
                g.DrawString(oC.Nickname, infoFont, infoDisplayBrush, (float)extendedPaddingLeft, (float)(yHeight + ((ItemHeight * 2) / 3)));
                infoDisplayBrush.Dispose();

                yHeight += ItemHeight;
            }
            nameFont.Dispose();
            infoFont.Dispose();
            borderPen.Dispose();
            filterBrush.Dispose();
            foreBrush.Dispose();
            e.Graphics.DrawImage(GetBackBuffer(), 1, 1);
            g.Dispose();
        }

        protected override void OnPaintBackground(PaintEventArgs e) { }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            ContactRecord ac = null;
            if (e.KeyCode == Keys.Enter)
            {
                if (GetSelectedIndex() >= 0 && GetSelectedIndex() < GetItems().Count)
                {
                    ac = GetItems()[GetSelectedIndex()];
                    if (!ac.IsFavorite)
                    {
                        ac.IsFavorite = true;
                        CheckedItems.Add(GetSelectedIndex());
                        SelectedCount++;
                    }
                    else
                    {
                        ac.IsFavorite = false;
                        CheckedItems.Remove(GetSelectedIndex());
                        SelectedCount--;
                    }
                    Refresh();
                }
                e.Handled = true;
            }
                        
            base.OnKeyDown(e);
        }
    }
}
