using System;
using System.Collections.Generic;
using System.Xml;

namespace LorleNor.SofaJpl {
/// <summary>
/// Represents information in the Hipparcos Astrometric Catalogue.
/// </summary>
public class HipparcosCatalog {
    // These defaults were determined from entries in star_names.vot.
    const int _nameDictionarySize = 568;
    const int _dataDictionarySize = 330;
    const string _nameFile = "star_names.vot", _dataFile = "star_cat.vot";
	Dictionary<string,int> _nameDictionary;
    Dictionary<int,HipparcosCatalogEntry> _dataDictionary;

    /// <summary>
    /// Read catalog data from VOTable files.
    /// </summary>
	public HipparcosCatalog(string nameFile, string dataFile, int nameDictionarySize, int dataDictionarySize) {
		_nameDictionary = new Dictionary<string,int>(nameDictionarySize,StringComparer.OrdinalIgnoreCase);
        readStarNames(nameFile,_nameDictionary);
		_dataDictionary = new Dictionary<int,HipparcosCatalogEntry>(dataDictionarySize);
	    readStarCat(dataFile,_dataDictionary);
	}

	/// <summary>
	/// Populate look-up dictionaries with values from star_names.vot and star_cat.vot.
	/// </summary>
	public HipparcosCatalog() 
		: this(_nameFile,_dataFile,_nameDictionarySize,_dataDictionarySize) {}

	/// <summary>
	/// Gets Dictionary which maps string star designations to Hipparcos catalog numbers.
	/// </summary>
	public Dictionary<string,int> NameDictionary { get { return _nameDictionary; } }

    /// <summary>
    /// Gets Dictionary which maps Hipparcos catalog numbers to catalog entries.
    /// </summary>
    public Dictionary<int,HipparcosCatalogEntry> DataDictionary { get { return _dataDictionary; } }

    /// <summary>
    /// Create a HipparcosStar object given a conventional star name and an ephemeris.
    /// </summary>
    /// <param name="name">conventional name of the star</param>
    /// <param name="eph">the ephemeris the star object is to use</param>
    /// <returns>new instance of HipparcosStar, initialized from the catalog</returns>
    public HipparcosStar GetStar(string name, Ephemeris eph) {
        var entry = GetCatalogEntry(name);
        return new HipparcosStar(entry.RightAscension,entry.Declination,
			entry.Parallax,entry.RightAscensionPM,entry.DeclinationPM,eph,name,entry.CatalogNumber);
    }
    /// <summary>
    /// Gets Hipparcos catalog entry for the given star designation.
    /// </summary>
    /// <param name="starDesignation">conventional star name</param>
    /// <returns>Hipparcos catalog entry</returns>
	public HipparcosCatalogEntry GetCatalogEntry(string starDesignation) {
		return _dataDictionary[_nameDictionary[starDesignation]];
	}

	/// <summary>
	/// Gets the default number of elements in the look-up dictionaries.
	/// </summary>
	public static int DefaultNameDictionaryCapacity { get { return _nameDictionarySize; } }
	/// <summary>
	/// Gets the default number of elements in the look-up dictionaries.
	/// </summary>
	public static int DefaultDataDictionaryCapacity { get { return _dataDictionarySize; } }

    // Position reader just before first row in starname and starcat tables
    void goToVotableRow1(XmlReader reader) {
        // Get reader to <TR> of first row.
        do {} while (reader.Read() && !reader.IsStartElement("VOTABLE"));
        if (!reader.IsStartElement("VOTABLE")) throw new Exception ("Failed to find <VOTABLE>.");
        if (!reader.ReadToDescendant("RESOURCE")) throw new Exception ("Failed to find <RESOURCE>.");
        if (!reader.ReadToDescendant("TABLE")) throw new Exception ("Failed to find <TABLE>.");
        if (!reader.ReadToDescendant("DATA")) throw new Exception ("Failed to find <DATA>.");
        if (!reader.ReadToDescendant("TABLEDATA")) throw new Exception ("Failed to find <TABLEDATA>.");
        if (!reader.ReadToDescendant("TR")) throw new Exception ("Failed to find first row of table.");
    }

    /// <summary>
    /// Reads the given VOTable file and adds the requested information to the given dictionaries.
    /// </summary>
    /// <param name="filename">path to VOTable file</param>
    /// <param name="nameDictionary">dictionary object to be populated</param>
	void readStarNames(string filename, Dictionary<string,int> nameDictionary) {
		using var reader = XmlReader.Create(filename);
		goToVotableRow1(reader);
		do { 
			if (!reader.ReadToDescendant("TD")) throw new Exception("Failed to find designation <TD>.");
			var designation = reader.ReadElementContentAsString().ToUpper();
			if (!reader.IsStartElement("TD")) throw new Exception("Can't find Hipparcos number <TD>.");
			var hip = reader.ReadElementContentAsString();
			if (!reader.IsStartElement("TD")) throw new Exception("Can't find magnitude.");
			reader.ReadElementContentAsFloat();
			if (hip != string.Empty) {
				var hipNumber = Int32.Parse(hip.Substring(4));
				nameDictionary.Add(designation,hipNumber);
			}
			do {} while (reader.ReadToNextSibling("TD"));
		} while (reader.ReadToNextSibling("TR") && reader.IsStartElement("TR"));
	}

    /// <summary>
    /// Reads the given VOTable file and adds the requested information to the given dictionaries.
    /// </summary>
    /// <param name="filename">path to VOTable file</param>
    /// <param name="dataDictionary">dictionary object to be populated</param>
    void readStarCat(string filename, Dictionary<int,HipparcosCatalogEntry> dataDictionary) {
		using var reader = XmlReader.Create(filename);
		goToVotableRow1(reader);
		do {
            if (!reader.ReadToDescendant("TD")) throw new Exception("Failed to find first <TD> in row.");
			var hipNumber = reader.ReadElementContentAsInt();
			var solutionType = (byte)reader.ReadElementContentAsInt();
			var components = (byte)reader.ReadElementContentAsInt();
            double raDouble = reader.ReadElementContentAsDouble();
            double decDouble = reader.ReadElementContentAsDouble();
            var parallaxNumber = reader.ReadElementContentAsFloat();
            var raPmNumber = reader.ReadElementContentAsFloat();
            var decPmNumber = reader.ReadElementContentAsFloat();
			var magNumber = reader.ReadElementContentAsFloat();
			var newEntry 
				= new HipparcosCatalogEntry (raDouble,decDouble,raPmNumber,decPmNumber,parallaxNumber,magNumber,hipNumber,solutionType,components);
			dataDictionary.Add(hipNumber,newEntry);
            if (reader.IsStartElement()) {
                do {} while (reader.ReadToNextSibling("TD"));
            }
		} while (reader.ReadToNextSibling("TR") && reader.IsStartElement("TR"));
	}

	public class HipparcosCatalogEntry : IComparable {
	    double _rightAscension;
		double _declination;
		float _rightAscensionPM;
		float _declinationPM;
		float _parallax;
		float _magnitude;
		int _hipNumber;
		byte _solutionType;
		byte _components;

	    public HipparcosCatalogEntry(double rightAscension,double declination,
	        float rightAscensionPM,float declinationPM,float parallax,float magnitude,int hipNumber,byte solutionType,byte components) {
			_rightAscension = rightAscension;
			_rightAscensionPM = rightAscensionPM;
			_declination = declination;
			_declinationPM = declinationPM;
			_parallax = parallax;
	        _magnitude = magnitude;
	        _hipNumber = hipNumber;
		    _solutionType = solutionType;
			_components = components;
	    }

		/// <summary>
		/// HIP number only; other fields must be set by caller.
		/// </summary>
		public HipparcosCatalogEntry(int hipNumber) { _hipNumber = hipNumber; }

		public double RightAscension { get { return _rightAscension; } }
		public double Declination { get { return _declination; } }
		public double RightAscensionPM { get { return _rightAscensionPM; } }
		public double DeclinationPM { get { return _declinationPM; } }
		public double Parallax { get { return _parallax; } }
		public double Magnitude { get { return _magnitude; } }
		public int CatalogNumber { get { return _hipNumber; } }
		/// <summary>
		/// Contribution to possible solutions.
		/// 0 = none
		/// 1 = stochastic
		/// 2 = acceleration
		/// 3 = orbital
		/// 4 = variability
		/// </summary>
		public int Peculiarities { get { return _solutionType/10; } }
		/// <summary>
		/// Type of solution.
		/// 1 = standard
		/// 5 = 5-parameter
		/// 7 = 7-parameter
		/// 8,9 = astrometric binaries
		/// </summary>
		public int SolutionType { get { return _solutionType - Peculiarities*10; } }
		/// <summary>
		/// Indicates binaries.
		/// 0 = oneentry
		/// 1 = single component of a double system
		/// 3 = component solution with common parallax
		/// 4 = component solution in double system determined with common parallax and
		/// proper motion.
		/// 5 =component solution in double system determined with individual, but similar
		/// parallaxes and proper motions.
		/// </summary>
		public int Components { get { return _components; } }

        public override bool Equals(object obj) {
            var entry = obj as HipparcosCatalogEntry;
            return entry!=null && _hipNumber.Equals(entry._hipNumber);
        }

        public override int GetHashCode() { return _hipNumber.GetHashCode(); }

        public int CompareTo(object obj) {
			if (obj==null) return 1;
			var hipEntry = obj as HipparcosCatalogEntry;
			if (hipEntry!=null) return _hipNumber.CompareTo(hipEntry._hipNumber);
			throw new ArgumentException("Object is not a StarCatalogEntry.");
        }
	}
}
}
