/*
 * Immutable record of a contact's name with an integer call rank and a double VR rank, all set
 * once by the constructor and exposed through read-only properties.
 */
namespace VelvoNix.VRControl
{
    class Contact
    { 
        #region Initial
        private string _name;
        private int _callRank;
        private double _vrRank;
        #endregion

        #region Public Properties
        public string Name { get { return _name; } }
        public int CallRank { get { return _callRank; } }
        public double VRRank { get { return _vrRank; } }
        #endregion
        public Contact(string name, int callRank, double vrRank)
        {
            this._callRank = callRank;
            this._name = name;
            this._vrRank = vrRank;
        }
    }
}
