/*
 * Lets the user enter either one date or a start and end date. A masked date editor holds the
 * start date, and a `ClosableDateTime` placed where the "date range" link sits holds the end date.
 * Clicking the link switches to interval mode, and the end-date control's hide link switches back.
 * `LinkVisibility` keeps the two links and the end-date control in step with `_isInterval` and
 * `_fixedState`. `IntervalString` and `Interval` read both editors according to the current mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Controls
{
    public partial class IntervalDateTime : UserControl
    {
        /// <summary>
        /// Для фиксирования состояния (вывода интервал или диапазон) при изменении отображения
        /// </summary>
        private bool _fixedState = false;
        /// <summary>
        /// Created here and added in the constructor, not in the designer.
        /// </summary>
        private ClosableDateTime _closableDateTime = new ClosableDateTime();
       
        public IntervalDateTime()
        {
            InitializeComponent();

            _closableDateTime.HideLinkClick +=new EventHandler<LinkLabelLinkClickedEventArgs>(_closableDateTime_HideLinkClick);
            this.Controls.Add(_closableDateTime);
            _closableDateTime.KeyUp += new KeyEventHandler(_closableDateTime_KeyUp);
            // Takes the link's X position, so the end-date control appears in the link's place
            // when the link is hidden.
            _closableDateTime.Location = new Point(linkLabel1.Location.X, _dateEdit.Location.Y);
            _closableDateTime.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            // `_isInterval` is already false here because field initializers run before the
            // constructor body, so the control starts in single-date mode.
            _closableDateTime.Visible = _isInterval;
        }
        private void _closableDateTime_HideLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _isInterval = false;
            LinkVisibility(_isInterval);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _isInterval = true;
            LinkVisibility(_isInterval);
        }
        /// <summary>
        /// Shows the end-date control only in interval mode and the range link only outside it.
        /// With `FixedState` on, it also hides whichever link would change the mode, so the user
        /// cannot switch. Without it, that link is shown.
        /// </summary>
        private void LinkVisibility(bool visibility)
        {
            linkLabel1.Visible = !visibility;
            _closableDateTime.Visible = visibility;
            if (_fixedState)
            {
                // In fixed interval mode both links end up hidden, and likewise in fixed
                // single-date mode.
                if (IsInterval)
                {
                    _closableDateTime.HideLink.Visible= false;
                }
                else
                {
                    linkLabel1.Visible = false;    
                }
                return;
            }
     
            if (IsInterval)
            {
                _closableDateTime.HideLink.Visible = true;
                return;
            }
            else
            {
                linkLabel1.Visible = true;
                return;
            }
                
        }
        /// <summary>
        /// Состояние отображения. Истина - интервал, ложь - одна дата.
        /// </summary>
        public bool IsInterval
        {
            get
            {
                return _isInterval;
            }
            set
            {
                // Setting the mode in code goes through `LinkVisibility` as well, so the visible
                // controls always follow this value.
                _isInterval = value;
                LinkVisibility(_isInterval);
            }
        }
        private bool _isInterval = false;
        /// <summary>
        /// Разрешено ли выводить интервал или диапазон (детерминирует наличие ссылки на диапазоне или интервале и позволяет изменить состояние отображения)
        /// </summary>
        public bool FixedState
        {
            get
            {
                return _fixedState;
            }
            set
            {
                // The visibility is recalculated at once, so turning the flag on or off takes
                // effect without changing the mode.
                _fixedState = value;
                LinkVisibility(_isInterval);
            }
        }
        /// <summary>
        /// Начальная дата (поле ввода)
        /// </summary>
        public DateTime? Date
        {
            get
            {
                // Gives null when the editor is empty, which the designer allows through
                // `AllowNullInput`.
                return (DateTime?) _dateEdit.EditValue;
            }
            set
            {
                _dateEdit.EditValue = value;
            }
        }
        /// <summary>
        /// Конечная дата (поле ввода)
        /// </summary>
        public DateTime? EndDate
        {
            get
            {
                return _closableDateTime.ToDateTime;
            }
            set
            {
                _closableDateTime.ToDateTime = value;
            }
        }
        /// <summary>
        /// Строчное представление интервала
        /// </summary>
        public String IntervalString
        {
            get
            {
                // Returned when no usable date is set for the current mode.
                string interval = "[Не указана]";

                // In interval mode either bound may be missing: with only the start set the text
                // is "c " plus that date, and with only the end set it is "до " plus that date.
                // Dates use the current culture's short format.
                if (_isInterval)
                {
                    if (Date != null && EndDate != null)
                    {
                        interval = "c " + Date.Value.ToShortDateString() + " до " + EndDate.Value.ToShortDateString();
                    }
                    else if (Date != null)
                    {
                        interval = "c " + Date.Value.ToShortDateString();
                    }
                    else if (EndDate != null)
                    {
                        interval ="до " + EndDate.Value.ToShortDateString();
                    }
                }
                else
                {
                    // In single-date mode the end-date control is ignored even if it holds a
                    // value.
                    if (Date != null)
                    {
                        interval = Date.Value.ToShortDateString();
                    }
                }
                return interval;
            }
        }
       
        /// <summary>
        /// Список дат, если компонент работает в режиме интервала. Если не задана одна из границ интервала, генерирует исключение
        /// </summary>
        public List<DateTime> Interval
        {
            get
            {
                // Returns exactly two items, the start date and then the end date, in the order
                // the editors hold them, not the days between them. The two dates are not
                // compared.
                if (_isInterval)
                {
                    if ((_dateEdit.EditValue != null) &&  (_closableDateTime.ToDateTime!= null))
                    {
                       return new List<DateTime> { (DateTime)_dateEdit.EditValue, (DateTime)_closableDateTime.ToDateTime };             
                    }
                    else
                    {
                        // The control's `Tag` text, when set, prefixes the message so the user can
                        // tell which field is incomplete.
                        string name = "";
                        if (Tag != null)
                        {
                            name = Tag.ToString();
                        }
                        ValidationResults vr = new ValidationResults();
                        vr.AddResult(new ValidationResult(name +": Не задано начальное или конечное значение интервала", null, null, null, null));
                        throw new BusinessLogicException(vr);
                    }
                }
                else
                {
                    // Reading `Interval` in single-date mode is treated as a coding error, not as
                    // a user error.
                    throw new ProgramLogicException("Не возможно получить интервал, так как компонент работает в режиме выбора одной даты.");
                }
                
            }
        }

        /// <summary>
        /// Hides the inherited `KeyUp`, so only handlers attached through an `IntervalDateTime`
        /// reference receive key-ups from the inner editors. The sender is the inner editor, not
        /// this control.
        /// </summary>
        public new event KeyEventHandler KeyUp;

        private void _dateEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null)
            {
                
                KeyUp(sender, e);
            }
        }
        private void _closableDateTime_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null)
            {

                KeyUp(sender, e);
            }
        }
    }
}
