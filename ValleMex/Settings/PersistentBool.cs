/*
 * Presents a PersistentValue text setting as a bool, keeping a parsed copy in _value and writing
 * "True" or "False" back only when an assignment changes it. The constructor reads the stored text
 * once.
 */
using System;

namespace ValleMex.Settings
{

    /*
    * To use: 
    * Where your variable is declared, define it's Name, GroupName, and default value.  
    */
    public class PersistentBool
    {
        public bool Value
        {
            get { return _value; }
            set
            {
                if( _value != value)
                {
                    _value = value;
                    _setting.Value = _value.ToString();
                }
            }
        }

        private bool _value = true;
        private PersistentValue _setting = null;

        public PersistentBool(string id, string group = null, bool defaultValue=true )
        {
            _setting = new PersistentValue(id, group);

            // Matching is exact and case-sensitive, so stored "true", empty or null text falls to
            // the default, which is written back at once.
            if (_setting.Value == "True")
                _value = true;
            else if ( _setting.Value == "False")
                _value = false;
            else
            {
                _value = defaultValue;
                _setting.Value = Convert.ToString(_value);
            }
        }
    }
}
