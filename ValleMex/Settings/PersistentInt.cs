/*
 * Presents a PersistentValue text setting as an int, parsing it once at construction and writing
 * its decimal text back only when an assignment changes the value.
 */
using System;

namespace ValleMex.Settings
{

    /*
   * To use: 
   * Where your variable is declared, define it's Name, GroupName, and default value.  
   */
    public class PersistentInt
    {
        public int Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    _setting.Value = _value.ToString();
                }
            }
        }

        private int _value = 0;
        private PersistentValue _setting = null;

        public PersistentInt(string id, string group = null )
        {
            _setting = new PersistentValue(id, group);

            // Null or empty text is reset to 0 and written back; other text that is not a valid
            // Int32, such as "12a", makes Convert.ToInt32 throw.
            if (_setting.Value != null && _setting.Value != "" )
            {
                _value = Convert.ToInt32(_setting.Value);
            }
            else
            {
                _value = 0;
                _setting.Value = Convert.ToString(0);
            }
        }
    }
}
