/*
 * Field subclass whose constructor makes the new field a Double with Normal attribute and value
 * 0.0.
 */
using System;

namespace Info_Ewidencja.Components
{
    public class AddedField : Field
    {
        public AddedField()
            : base()
        {
            m_type = Field.FieldType.Double;
            m_attribute = Field.FieldAttribute.Normal;
            m_value = 0.0;
        }
    }
}
