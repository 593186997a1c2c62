/*
 * Base class for a document field: it holds the value, type, attribute flags, tag, maximum length
 * and validation pattern, and announces changes through ValueChanged. SetValue converts input
 * according to the field type, passes the result to the UpdateTagFields hook and then raises
 * ValueChanged. CopyValue is the lighter path for fields sharing a tag: it stores the value as
 * given and raises the event with no conversion and no hook call. Subclasses may attach an
 * AddedField that contributes an extra amount.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using Info_Ewidencja.Documents;
using DevExpress.XtraEditors;
using System.Globalization;
using Belvator.DataBase;
using System.Text.RegularExpressions;

namespace Info_Ewidencja.Components
{
    public class Field
    {
        [Flags]
        public enum FieldAttribute // tylko do odczytu, nie musi być wypełnione
        { Normal = 0, ReadOnly = 1, NotRequired = 2, EditPlus = 4 };

        public enum FieldType
        {
            String = 0,
            Currency,
            Double,
            SignedCurrency,
            ShortCurrency,
            Integer,
            Year,
            Date,
            Combo,
            US,
            Boolean,
            Nip,
            Regon,
            Pesel,
            NipPesel,
            LookUp
        };

        public enum Kategoria
        {
            Imie,
            Nazwisko,
            DataUrodzenia,
            Kraj,
            Powiat,
            Gmina,
            Ulica,
            NrDomu,
            NrLokalu,
            Miasto,
            KodPocztowy,
            Poczta,
            Nip,
            Pesel,
            NieDotyczy
        };
        public delegate void ValueChangedDelegate(PageFieldEventArgs arg);

        public event ValueChangedDelegate ValueChanged;

        protected Document m_document;
        protected string m_tag;

        public string Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }
        /// <summary>
        /// Empty here; SetValue calls it with the field's tag and new value, so an override can
        /// pass the value on to other fields.
        /// </summary>
        protected virtual void UpdateTagFields(string tag, object v)
        {            
        }
        protected int m_maxLength = 32767;
        protected FieldType m_type;
        protected FieldAttribute m_attribute;

        public int MaxLength
        {
            get { return m_maxLength; }
        }

        public FieldAttribute Attribute
        {
            get { return m_attribute; }
            set { m_attribute = value; }
        }

        public FieldType Type
        {
            get { return m_type; }
        }

        public Field()
        {
            m_type = FieldType.String;
            m_attribute = FieldAttribute.Normal;
        }

        private string m_name;

        private int m_tabIndex;
        public int TabIndex
        {
            get { return m_tabIndex; }
            set { m_tabIndex = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }


        protected object m_value;
        public virtual object Value 
        {
            get { return m_value; }
        }

        /// <summary>
        /// Accepts the value only when the tag is non-null and equals this field's tag; because
        /// UpdateTagFields is not called, a copy does not spread further.
        /// </summary>
        public void CopyValue(string tag, object v)
        {
            if (tag != null && tag == m_tag)
            {                
                m_value = v;
                OnValueChanged();                
            }
        }

        protected AddedField m_addedValue;

        public virtual void SetAddedValue(double v)
        {
            m_addedValue.SetValue(v);
        }

        /// <summary>
        /// Returns 0 when no AddedField is attached.
        /// </summary>
        public virtual double GetAddedValue()
        {
            double value = 0;
            if (m_addedValue != null)
                value = (double)m_addedValue.Value;
            return value;
        }

        /// <summary>
        /// Currency, Double and ShortCurrency strings are parsed with '.' as the decimal separator,
        /// then with ',' if that fails; a string that fails both leaves m_value unchanged. Negative
        /// amounts become 0. Non-string numbers are also rounded to 2 places away from zero (12.345
        /// gives 12.35), but strings are not. Types without a case become an upper-cased string cut
        /// to m_maxLength: "abc" with a limit of 2 gives "AB".
        /// </summary>
        public virtual void SetValue(object v)
        {
            switch (m_type)
            {
                case FieldType.Boolean:
                    m_value = Convert.ToBoolean(v);
                    break;
                case FieldType.Currency:
                case FieldType.Double:
                case FieldType.ShortCurrency:
                    double d;
                    NumberFormatInfo fp;
                    if (v.GetType() == typeof(string))
                    {
                        fp = new NumberFormatInfo();
                        fp.NumberDecimalSeparator = ".";
                        if (Double.TryParse(Convert.ToString(v), NumberStyles.Float, fp, out d))
                        {
                            if (d < 0)
                                d = 0;
                            m_value = d;
                        }
                        else
                        {
                            fp.NumberDecimalSeparator = ",";
                            if (Double.TryParse(Convert.ToString(v), NumberStyles.Float, fp, out d))
                            {
                                if (d < 0)
                                    d = 0;
                                m_value = d;
                            }
                        }
                    }
                    else
                    {
                        d = Convert.ToDouble(v);
                        if (d < 0)
                            d = 0;
                        m_value = Math.Round(d, 2, MidpointRounding.AwayFromZero);    
                    }
                    break;
                case FieldType.Integer:
                    m_value = Convert.ToInt32(v);
                    break;
                default:
                    string val = v.ToString().ToUpper();
                    m_value = val.Substring(0, Math.Min(val.Length, m_maxLength));
                    break;
            }
            // Runs after every branch, including a string that failed to parse, so listeners are
            // notified even when m_value kept its old value.
            UpdateTagFields(m_tag, m_value);
            OnValueChanged();
        }

        /// <summary>
        /// The handler is copied to a local before the null check, so an unsubscribe between the
        /// check and the call cannot null it. The args carry m_value, not the virtual Value, so
        /// anything a subclass adds in Value is left out.
        /// </summary>
        public void OnValueChanged()
        {
            ValueChangedDelegate handler = ValueChanged;
            if (handler != null)
            {
                handler(new PageFieldEventArgs(m_document, Name, m_value));
            }
        }

        protected Regex m_regex;
        public void SetRegexPattern(string regex)
        {
            m_regex = new Regex(regex);
        }

        public string GetRegexPattern()
        {
            return m_regex.ToString();
        }
    }

    /// <summary>
    /// Read-only carrier of the document, field name and value passed to ValueChanged.
    /// </summary>
    public class PageFieldEventArgs : EventArgs
    {
        private Document document;
        private object val;
        private string fieldName = string.Empty;

        public PageFieldEventArgs(Document document, string fieldName, object v)
        {
            this.document = document;
            this.fieldName = fieldName;
            this.val = v;            
        }

        public Document Document
        {
            get
            {
                return document;
            }
        }

        public object Value
        {
            get
            {
                return val;
            }
        }

        public string FieldName
        {
            get
            {
                return fieldName;
            }
        }
    }
}
