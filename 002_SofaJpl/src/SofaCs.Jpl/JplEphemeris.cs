/*
 * Loads a binary Chebyshev ephemeris and evaluates the positions and velocities of bodies at a TDB
 * date, along with the nutation, libration, lunar mantle and TT-TDB columns. Read maps a
 * target/origin pair to columns, and GetState calls interpolate for each flagged column.
 * interpolate finds its coefficients through GetIndex and fills the instance-wide _state buffer,
 * which StateToPVVector reads back one column at a time. Because _state and the polynomial caches
 * are shared per instance, a column must be interpolated before it is read, and later calls
 * overwrite it. Static helpers build the binary file from ASCII files, cut a date range out of it
 * and splice two files together, and TestEph checks results against a test file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace LorleNor.SofaJpl
{
    /// <summary>
    /// Implements the Ephemeris overrides by reading coefficient tables held entirely in memory.
    /// </summary>
    public class JplEphemeris : Ephemeris
    {
        private string _name;

        /// <summary>
        /// Number of doubles stored per record in the binary file: the ASCII NCOEFF count minus the
        /// two record-boundary dates, which AsciiToBinary drops.
        /// </summary>
        private int _coeffPerRecord;
        /// <summary>
        /// _firstJd and _lastJd are whole day numbers equal to floor(JD - 0.5), so the covered span
        /// runs from JD _firstJd + 0.5 to JD _lastJd + 0.5.
        /// </summary>
        private int _firstJd;
        private int _lastJd;
        private int _daysPerRecord;
        private Dictionary<string, double> _constants;
        /// <summary>
        /// Holds the EMRAT constant, which Read uses as a ratio in Earth = EMB - Moon/(1 + EMRAT).
        /// </summary>
        private double _earthMass;
        /// <summary>
        /// One column per ChebychevBody. Row 0 is a start offset that GetIndex turns into a 0-based
        /// index by subtracting 3. Row 1 is coefficients per component, row 2 is subintervals per
        /// record, and row 3 is the component count (3, but 2 for column 11 and 1 for column 14).
        /// </summary>
        private int[,] _chebyFormat;
        /// <summary>
        /// Cached values T_i(x) and derivatives T'_i(x) for the last normalized time used. The
        /// counts give how many leading entries are valid, so interpolate can reuse or extend them
        /// when consecutive columns share the same x.
        /// </summary>
        private double[] _chebyPositionPoly;
        private double[] _chebyVelocityPoly;
        private int _chebyPositionPolyCount;
        private int _chebyVelocityPolyCount;
        /// <summary>
        /// Coefficients of all records placed back to back, _coeffPerRecord doubles per record,
        /// with no dates between them.
        /// </summary>
        private double[] _chebyCoeff;

        /// <summary>
        /// Interpolation output: rows 0-2 hold position components and rows 3-5 velocity
        /// components, with one column per ChebychevBody. GetState and State return this same
        /// array.
        /// </summary>
        private double[,] _state;

        /// <summary>
        /// Reads the layout written by AsciiToBinary, Cut and Splice: four Int32 header values,
        /// then the constants dictionary and the format array through BinaryFormatter, then doubles
        /// to the end of the stream.
        /// </summary>
        public JplEphemeris(string filename)
        {
            using (var fs = File.OpenRead(filename))
            using (var br = new BinaryReader(fs))
            {
                IFormatter formatter = new BinaryFormatter();
                // The binder limits deserialization to the types accepted by
                // EphemerisBinder.IsAllowed; any other type throws SerializationException.
                formatter.Binder = new EphemerisBinder();
                _coeffPerRecord = br.ReadInt32();
                _firstJd = br.ReadInt32();
                _lastJd = br.ReadInt32();
                _daysPerRecord = br.ReadInt32();
                _constants = (Dictionary<string, double>) formatter.Deserialize(fs);
                _chebyFormat = (int[,]) formatter.Deserialize(fs);
                // Everything after the two serialized objects counts as coefficient data; trailing
                // bytes short of a full 8-byte double are dropped by the integer division.
                var coefBytes = (int) (fs.Length - fs.Position);
                _chebyCoeff = new double[coefBytes/8];
                for (int i = 0; i < coefBytes/8; i++)
                {
                    _chebyCoeff[i] = br.ReadDouble();
                }
            }

            _state = new double[6, _chebyFormat.GetUpperBound(1) + 1];

            // The polynomial caches need one entry per coefficient of the largest column: if row 1
            // peaks at 14, T_0 through T_13 are held.
            var maxCoef = 0;
            for (int i = _chebyFormat.GetUpperBound(1); i >= 0; i--)
            {
                if (_chebyFormat[1, i] > maxCoef)
                {
                    maxCoef = _chebyFormat[1, i];
                }
            }
            _chebyPositionPoly = new double[maxCoef];
            _chebyVelocityPoly = new double[maxCoef];
            // T_0(x) = 1 and T'_1(x) = 1 for every x, so these entries are set once and the counts
            // start past them; T'_0 = 0 stays at its default.
            _chebyPositionPoly[0] = 1;
            _chebyVelocityPoly[1] = 1;
            _chebyPositionPolyCount = 1;
            _chebyVelocityPolyCount = 2;

            // Both GetConstant and the dictionary indexer throw KeyNotFoundException if the file
            // lacks EMRAT or AU.
            _earthMass = GetConstant("EMRAT");
            KmPerAu = _constants["AU"];

            _name = filename;
        }

        #region Public Enumerations.

        /// <summary>
        /// Values 0-12 are solar-system points and 13-16 are other quantities; Read tells them
        /// apart with target &gt;= Nutation. Earth (2) has no column of its own, and casting it to
        /// ChebychevBody yields EarthMoonBary, which Read relies on.
        /// </summary>
        public enum Body
        {
            Mercury,
            Venus,
            Earth,
            Mars,
            Jupiter,
            Saturn,
            Uranus,
            Neptune,
            Pluto,
            Moon,
            Sun,
            SolarSysBary,
            EarthMoonBary,
            Nutation,
            Libration,
            LunarMantleAngularVelocity,
            TTMinusTdb,
        }

        /// <summary>
        /// Column order of the record format and of _state. Up to Sun the numbers match Body,
        /// except that slot 2 is the Earth-Moon barycenter.
        /// </summary>
        public enum ChebychevBody
        {
            Mercury,
            Venus,
            EarthMoonBary,
            Mars,
            Jupiter,
            Saturn,
            Uranus,
            Neptune,
            Pluto,
            Moon,
            Sun,
            Nutation,
            Libration,
            LunarMantleAngularVelocity,
            TTMinusTdb
       }

        #endregion

        #region Public Methods.

        /// <summary>
        /// Overload for the non-point quantities. Each needs only its own column, read with
        /// velocity (stateList value 2). A fresh stateList per call keeps flags from one request
        /// out of the next.
        /// </summary>
        public PVVector Read(JulianDate tdb, Body target)
        {
            var stateList = new int[_chebyFormat.GetUpperBound(1) + 1];
            switch (target)
            {
                case Body.Nutation:
                    return getState(tdb, ChebychevBody.Nutation, stateList);
                case Body.Libration:
                    return getState(tdb, ChebychevBody.Libration, stateList);
                case Body.LunarMantleAngularVelocity:
                    return getState(tdb, ChebychevBody.LunarMantleAngularVelocity, stateList);
                case Body.TTMinusTdb:
                    return getState(tdb, ChebychevBody.TTMinusTdb, stateList);
                default:
                    throw new ArgumentOutOfRangeException("target", $"{target} not allowed in this overload.");
            }
        }

        /// <summary>
        /// Gives target relative to origin for solar-system points by combining interpolated
        /// columns. The Moon column is geocentric and Earth is derived from the Earth-Moon
        /// barycenter, so pairs involving Earth or Moon take a separate path; other pairs are
        /// differences of barycentric columns.
        /// </summary>
        public PVVector Read(JulianDate tdb, Body target, Body origin)
        {
            var stateList = new int[_chebyFormat.GetUpperBound(1) + 1];

            if (target >= Body.Nutation)
            {
                throw new ArgumentOutOfRangeException("target", "Must be a solar system point.");
            }
            if (origin >= Body.Nutation)
            {
                throw new ArgumentOutOfRangeException("origin", "Must be a solar system point.");
            }

            if (target == origin)
            {
                return new PVVector();
            }

            // The Moon column is already Earth-relative, so these two pairs need only that column.
            if (origin == Body.Earth && target == Body.Moon)
            {
                return getState(tdb, ChebychevBody.Moon, stateList);
            }
            else if (origin == Body.Moon && target == Body.Earth)
            {
                return getState(tdb, ChebychevBody.Moon, stateList).Negate();
            }

            // Swapping puts Earth or Moon into origin so that one branch below handles both, and
            // negate reverses the final subtraction to undo the swap. Earth-Moon pairs were
            // handled above, so at most one swap applies.
            bool negate = false;
            if (target == Body.Earth)
            {
                target = origin;
                origin = Body.Earth;
                negate = true;
            }
            if (target == Body.Moon)
            {
                target = origin;
                origin = Body.Moon;
                negate = true;
            }

            // Adding the geocentric Moon to the derived Earth gives the Moon's barycentric state.
            // With EMRAT 81, for example, Earth sits Moon/82 from the barycenter on the far side.
            if (origin == Body.Earth || origin == Body.Moon)
            {
                // SSB and EMB have no column to flag here: a default PVVector stands for the
                // solar-system barycenter, and EMB is the interpolated column 2.
                if (target != Body.SolarSysBary && target != Body.EarthMoonBary)
                {
                    stateList[(int) target] = 2;
                }
                stateList[(int) ChebychevBody.Moon] = 2;
                stateList[(int) ChebychevBody.EarthMoonBary] = 2;
                GetState(tdb, stateList);
                var emb = StateToPVVector(ChebychevBody.EarthMoonBary);
                var moon = StateToPVVector(ChebychevBody.Moon);
                var earth = emb - moon / (1 + _earthMass);
                if (origin == Body.Moon)
                {
                    earth += moon;
                }
                PVVector targetState;
                if (target == Body.SolarSysBary)
                {
                    targetState = new PVVector();
                }
                else if (target == Body.EarthMoonBary)
                {
                    targetState = emb;
                }
                else
                {
                    targetState = StateToPVVector((ChebychevBody)target);
                }
                // Example: target Moon with origin Sun is swapped to target Sun, origin Moon with
                // negate set, so the result is Moon - Sun, the Moon seen from the Sun.
                if (negate)
                {
                    return earth - targetState;
                }
                else
                {
                    return targetState - earth;
                }
            }

            // Past this point EMB is mapped to Body.Earth because that value casts to
            // ChebychevBody.EarthMoonBary. Real Earth never reaches here, since it was swapped
            // into origin and handled above.
            if (target == Body.EarthMoonBary)
            {
                target = Body.Earth;
            }
            if (origin == Body.EarthMoonBary)
            {
                origin = Body.Earth;
            }

            // Ordinary columns are barycentric, so when the barycenter is at either end one column
            // is enough.
            if (origin == Body.SolarSysBary)
            {
                return getState(tdb, (ChebychevBody) target, stateList);
            }
            else if (target == Body.SolarSysBary)
            {
                return getState(tdb, (ChebychevBody) origin, stateList).Negate();
            }

            // Both columns are flagged first so that a single GetState call fills them at the same
            // epoch.
            stateList[(int) target] = 2;
            stateList[(int) origin] = 2;
            GetState(tdb, stateList);
            var targetStateChecked = StateToPVVector((ChebychevBody) target);
            var originState = StateToPVVector((ChebychevBody) origin);
            return targetStateChecked - originState;
        }

        /// <summary>
        /// Packs one column of _state into a PVVector, using as many components as row 3 of the
        /// format declares and 0 for the rest. The values come from the last GetState call that
        /// touched that column.
        /// </summary>
        public PVVector StateToPVVector(ChebychevBody chebychevBody)
        {
            int i = (int) chebychevBody;
            switch (_chebyFormat[3, (int) chebychevBody])
            {
                case 1:
                    return new PVVector(new Vector(_state[0, i], 0, 0), new Vector(_state[3, i], 0, 0));
                case 2:
                    return new PVVector(new Vector(_state[0, i], _state[1, i], 0), new Vector(_state[3, i], _state[4, i], 0));
                default:
                    return new PVVector(new Vector(_state[0, i], _state[1, i], _state[2, i]), new Vector(_state[3, i], _state[4, i], _state[5, i]));
            }
        }

        /// <summary>
        /// Interpolates every column whose stateList entry is positive (1 for position only, 2 for
        /// position and velocity) and returns the shared _state array, not a copy. Columns not
        /// requested keep their earlier values, and stateList needs exactly one entry per format
        /// column.
        /// </summary>
        public double[,] GetState(JulianDate tdb, int[] stateList)
        {
            var n = _chebyFormat.GetUpperBound(1);
            if (n != stateList.Length - 1)
            {
                throw new Exception("Number of columns in _chebyFormat[] not equal to length of stateList[]");
            }
            for (int i = n; i >= 0; i--)
            {
                if (stateList[i] > 0)
                {
                    interpolate(tdb, i, stateList);
                }
            }
            return _state;
        }

        public double GetConstant(string name)
        {
            return _constants[name];
        }

        /// <summary>
        /// The stored day numbers are floor(JD - 0.5), so adding 0.5 restores the boundary
        /// instants.
        /// </summary>
        public JulianDate FirstEpoch
        {
            get
            {
                return new JulianDate(_firstJd, 0.5);
            }
        }

        public JulianDate LastEpoch
        {
            get
            {
                return new JulianDate(_lastJd, 0.5);
            }
        }

        /// <summary>
        /// This property and the array properties below return the instance's own objects rather
        /// than copies, so writes through them change later results.
        /// </summary>
        public Dictionary<string, double> Constants
        {
            get
            {
                return _constants;
            }
        }

        public Duration RecordDuration
        {
            get
            {
                return new Duration(_daysPerRecord);
            }
        }

        public int CoefficientsPerRecord
        {
            get
            {
                return _coeffPerRecord;
            }
        }

        public double[] Coefficients
        {
            get
            {
                return _chebyCoeff;
            }
        }

        public int[,] RecordFormat
        {
            get
            {
                return _chebyFormat;
            }
        }

        public double[,] State
        {
            get { return _state; }
        }

        /// <summary>
        /// targetBody is cast to Body, so callers use Body numbering (Earth 2, Sun 10).
        /// </summary>
        public override PVVector Barycentric(JulianDate tdb, int targetBody)
        {
            return Read(tdb, (Body) targetBody, Body.SolarSysBary);
        }

        public override PVVector Heliocentric(JulianDate tdb, int targetBody)
        {
            return Read(tdb, (Body) targetBody, Body.Sun);
        }

        public override PVVector Geocentric(JulianDate tdb, int targetBody)
        {
            return Read(tdb, (Body) targetBody, Body.Earth);
        }

        public override PVVector EarthBaryPV(JulianDate tdb)
        {
            return Barycentric(tdb, (int) Body.Earth);
        }

        public override PVVector SunBaryPV(JulianDate tdb)
        {
            return Barycentric(tdb, (int) Body.Sun);
        }

        public override string ToString()
        {
            return _name;
        }

        /// <summary>
        /// Finds the record and subinterval covering tdb and sets chebychevTime to the normalized
        /// time in [-1, 1] within that subinterval. Returns the index of that subinterval's first
        /// coefficient in _chebyCoeff.
        /// </summary>
        public int GetIndex(JulianDate tdb, ChebychevBody body, out double chebychevTime)
        {
            // Day numbers are floor(JD - 0.5), so this shift lines record boundaries, which fall
            // at JD x.5, up with whole numbers.
            var julianDate = tdb.ToDouble() - 0.5;
            if (julianDate < _firstJd || julianDate > _lastJd)
            {
                throw new ArgumentOutOfRangeException("tdb", "is outside the span of the file.");
            }
            // A date exactly on the last boundary would otherwise start a record beyond the data,
            // so it is clamped into the final record, where chebychevTime reaches +1.
            var jd = Math.Min((int) Math.Floor(julianDate), _lastJd - 1);

            var ibody = (int) body;
            // A column with zero coefficients per component has no data in this file.
            if (ibody > _chebyFormat.GetUpperBound(1) || _chebyFormat[1, ibody] == 0)
            {
                throw new ArgumentOutOfRangeException("body", "is not in the ephemeris.");
            }

            // Integer division: a 32-day record with 8 subintervals gives 4-day intervals.
            var durationPerInterval = _daysPerRecord/_chebyFormat[2, ibody];

            var chebyCoeffsPerInterval = _chebyFormat[1, ibody] * _chebyFormat[3, ibody];

            // Example with _firstJd 100, 32-day records and 4-day intervals: tdb JD 137.75 gives
            // julianDate 137.25, jd 137 and 37 elapsed days. That is record 1 remainder 5, so
            // interval 1 starting at JD 136.5, and chebychevTime = 1.25/4*2 - 1 = -0.375.
            var elapsedDays = jd - _firstJd;
            int rem;
            var elapsedRecords = Math.DivRem(elapsedDays, _daysPerRecord, out rem);

            int intervalNum = rem/durationPerInterval;

            var intervalBeginning = new JulianDate(_firstJd + (elapsedRecords*_daysPerRecord) + intervalNum*durationPerInterval, 0.5);

            chebychevTime = (tdb - intervalBeginning).ToDays()/durationPerInterval*2 - 1;

            // Subtracting 3 from row 0 drops the two record dates and makes the offset 0-based.
            // Whole records are then skipped, followed by earlier subintervals of
            // coefficients-per-component times components each.
            return (elapsedRecords*_coeffPerRecord + _chebyFormat[0, ibody]) - 3 + intervalNum*chebyCoeffsPerInterval;
        }

        /// <summary>
        /// Skips header lines until one starts with EOT. Each data line supplies the JD as its
        /// third token, then target, origin (both 1-based), component and expected value. Lines
        /// outside [FirstEpoch, LastEpoch) are skipped, and any error above 1e-13 throws.
        /// </summary>
        public void TestEph(string testpo)
        {
            using (var sr = new StreamReader(testpo))
            {
                var tpo = new jplFile(sr);

                while (tpo.GetNextToken() != "EOT")
                {
                    tpo.GetNextLine();
                }

                var referenceEpoch = new JulianDate(2440400.5, 0.0);
                var printDivide = 0;
                while (!tpo.EOF())
                {
                    tpo.GetNextToken();
                    tpo.GetNextToken();
                    var token = tpo.GetNextToken();
                    var tdbDate = new JulianDate(double.Parse(token, CultureInfo.InvariantCulture), 0.0);
                    if (tdbDate < FirstEpoch || tdbDate >= LastEpoch)
                    {
                        tpo.GetNextLine();
                        continue;
                    }
                    var target = tpo.GetNextInt() - 1;
                    var origin = tpo.GetNextInt() - 1;
                    var component = tpo.GetNextInt();
                    var fromTpo = tpo.GetNextDouble();
                    double[,] sofaValue;
                    // Points are compared in AU by dividing the Read result by KmPerAu; other
                    // quantities are compared as read.
                    if (target < (int) Body.Nutation)
                    {
                        sofaValue = (Read(tdbDate, (Body) target, (Body) origin)/KmPerAu).ToArray();
                    }
                    else
                    {
                        sofaValue = Read(tdbDate, (Body) target).ToArray();
                    }
                    int posOrVelPosition, posOrVelComponent;
                    // Components 1-3 are position and 4-6 velocity, except nutation, whose two
                    // angles are 1-2 and whose rates are 3-4. Component 5, for example, selects
                    // velocity entry 1.
                    if (target != (int) Body.Nutation)
                    {
                        if (component < 4)
                        {
                            posOrVelPosition = 0;
                            posOrVelComponent = component - 1;
                        }
                        else
                        {
                            posOrVelPosition = 1;
                            posOrVelComponent = component - 4;
                        }
                    }
                    else
                    {
                        if (component < 3)
                        {
                            posOrVelPosition = 0;
                            posOrVelComponent = component - 1;
                        }
                        else
                        {
                            posOrVelPosition = 1;
                            posOrVelComponent = component - 3;
                        }
                    }
                    var fromSofa = sofaValue[posOrVelPosition, posOrVelComponent];

                    var err = Math.Abs(fromSofa - fromTpo);
                    // The error of the third libration component is relaxed with distance from the
                    // reference epoch: 10 years away divides it by 1 + 100*10 = 1001.
                    if (target == (int) Body.Libration && component == 3)
                    {
                        var deltaT = (tdbDate - referenceEpoch).ToDays();
                        err /= 1 + 100*Math.Abs(deltaT/365.25);
                    }
                    if (err > 0.0000000000001)
                    {
                        throw new Exception(string.Format("TESTPO failed at {0:f1}: target {1}, origin {2}, component {3}, error {4:e2}",
                            tdbDate.DatePart, (Body) target, (Body) origin, component, err));
                    }
                    // Prints one line, then stays silent for the next 99, so every 100th checked
                    // line is shown.
                    if (printDivide == 0)
                    {
                        Console.WriteLine("{0:f1}: target {1}, origin {2}, component {3}, error {4:e2}", tdbDate.DatePart, (Body) target, (Body) origin, component, err);
                        printDivide = 99;
                    }
                    else
                    {
                        printDivide--;
                    }
                    tpo.GetNextLine();
                }
            }
        }

        /// <summary>
        /// Converts an ASCII header file plus one ASCII data file into the binary layout the
        /// constructor reads. The header is tokenized twice from the same text, so one reader walks
        /// the names of group 1040 while the other walks the values of group 1041 in step.
        /// </summary>
        public static void AsciiToBinary(string header, string asciiEphemeris, string binaryEpemeris)
        {
            var headerString = File.ReadAllText(header);
            var confTextBoth = new jplFile(new StringReader(headerString));
            var confTextFirstGroup = new jplFile(new StringReader(headerString));
            // The third token of the first header line must be NCOEFF= and the fourth its value.
            // Each record carries two dates counted in that value, hence the minus 2.
            if (confTextFirstGroup.TokenCount < 4 || !confTextFirstGroup.Token(2).Equals("NCOEFF=", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new Exception("First line of header doesn't contain NCOEFF value.");
            }
            var componentsPerRecord = int.Parse(confTextFirstGroup.Token(3)) - 2;

            // Group 1030 gives the start JD, end JD and record length in days; the JDs become day
            // numbers through floor(JD - 0.5).
            confTextFirstGroup.FindGroup("1030");
            var firstJd = (int) Math.Floor(confTextFirstGroup.GetNextDouble() - 0.5);
            var lastJd = (int) Math.Floor(confTextFirstGroup.GetNextDouble() - 0.5);
            var daysPerRecord = (int) confTextFirstGroup.GetNextDouble();

            confTextFirstGroup.FindGroup("1040");
            // Each group opens with its item count, and the two counts must agree.
            var n = int.Parse(confTextFirstGroup.GetNextToken());
            confTextBoth.FindGroup("1041");
            var n1041 = int.Parse(confTextBoth.GetNextToken());
            if (n != n1041)
            {
                throw new Exception("Item counts for Groups 1040 and 1041 are different.");
            }
            var constantsNames = new Dictionary<string, double>(n);
            for (int i = 0; i < n; i++)
            {
                var name = confTextFirstGroup.GetNextToken();
                constantsNames.Add(name, confTextBoth.GetNextDouble());
            }

            // Tokens left on the last value line are discarded. The checks below then require both
            // readers to stand exactly on the next GROUP header, proving each group held n items.
            confTextBoth.GetNextLine();
            if (!confTextFirstGroup.GetNextToken().Equals("GROUP", StringComparison.InvariantCultureIgnoreCase) ||
                !confTextFirstGroup.GetNextToken().Equals("1041", StringComparison.InvariantCultureIgnoreCase) ||
                !confTextBoth.GetNextToken().Equals("GROUP", StringComparison.InvariantCultureIgnoreCase) ||
                !confTextBoth.GetNextToken().Equals("1050", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new Exception($"Expected {n:d} items in Group 1040 and 1041.");
            }

            confTextBoth.GetNextLine();
            // Group 1050 has three rows (start offset, coefficients per component, subintervals),
            // and the token count of its first line sets the number of columns.
            var numberOfColumns = confTextBoth.TokenCount;
            var formatArray = new int[4, numberOfColumns];
            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < numberOfColumns; col++)
                {
                    formatArray[row, col] = int.Parse(confTextBoth.GetNextToken());
                }
            }
            // Row 3 does not appear in the header: column 11 gets 2 components, column 14 gets 1
            // and every other column 3.
            for (int i = 0; i < numberOfColumns; i++)
            {
                switch (i)
                {
                    case 11:
                        formatArray[3, 11] = 2;
                        break;
                    case 14:
                        formatArray[3, 14] = 1;
                        break;
                    default:
                        formatArray[3, i] = 3;
                        break;
                }
            }

            IFormatter formatter = new BinaryFormatter();
            using (var tr = new StreamReader(asciiEphemeris))
            using (var fs = new FileStream(binaryEpemeris, FileMode.Create))
            using (var bw = new BinaryWriter(fs))
            {
                bw.Write(componentsPerRecord);
                // The first and last day numbers are known only after all records are read, so
                // zeros are written here and patched at this position at the end.
                var firstLastJdPosition = fs.Position;
                bw.Write(0);
                bw.Write(0);
                bw.Write(daysPerRecord);
                formatter.Serialize(fs, constantsNames);
                formatter.Serialize(fs, formatArray);

                confTextFirstGroup = new jplFile(tr);
                bool isFirst = true;
                var currentRecord = 0;
                int firstRecordJd = 0, lastRecordJd = 0;
                do
                {
                    // Each record starts with its 1-based index on a line whose remaining tokens
                    // are skipped; the indices must run 1, 2, 3 and so on with no gaps.
                    var recordIndex = int.Parse(confTextFirstGroup.GetNextToken());
                    if (recordIndex != currentRecord + 1)
                    {
                        throw new Exception("record " + recordIndex + " is not in sequence.");
                    }
                    currentRecord = recordIndex;
                    confTextFirstGroup.GetNextLine();
                    int recordFirstJd;
                    // Consecutive records must share a boundary, with each record's first date
                    // equal to the previous record's last date, and every record must span exactly
                    // daysPerRecord days.
                    if (isFirst)
                    {
                        isFirst = false;
                        recordFirstJd = (int) Math.Floor(confTextFirstGroup.GetNextDouble() - 0.5);
                        lastRecordJd = (int) Math.Floor(confTextFirstGroup.GetNextDouble() - 0.5);
                        firstRecordJd = recordFirstJd;
                    }
                    else
                    {
                        recordFirstJd = (int) Math.Floor(confTextFirstGroup.GetNextDouble() - 0.5);
                        if (recordFirstJd != lastRecordJd)
                        {
                            throw new Exception("First JD in record " + recordIndex +
                                                " doesn't match last JD in previous record.");
                        }
                        lastRecordJd = (int) Math.Floor(confTextFirstGroup.GetNextDouble() - 0.5);
                    }
                    if (lastRecordJd - recordFirstJd != daysPerRecord)
                    {
                        throw new Exception($"record {recordIndex:d} does not span {daysPerRecord:d} days.");
                    }
                    // Only the coefficients are written; the two dates are dropped, which is why
                    // componentsPerRecord excludes them.
                    for (int i = componentsPerRecord; i > 0; i--)
                    {
                        bw.Write(confTextFirstGroup.GetNextDouble());
                    }
                    // Discards the rest of the line so the next record's index is the first token
                    // read; an empty result ends the loop.
                    confTextFirstGroup.GetNextLine();
                } while (!confTextFirstGroup.EOF());

                // The data may cover less than the header's span, but not more.
                if (firstRecordJd < firstJd || lastRecordJd > lastJd)
                {
                    throw new Exception("Time span of the ASCII ephemeris not consistent with header");
                }

                fs.Position = firstLastJdPosition;
                bw.Write(firstRecordJd);
                bw.Write(lastRecordJd);
            }
        }

        /// <summary>
        /// Writes a new binary file holding only the whole records that cover begin through end.
        /// The constants and format are copied, and the header's first and last day numbers are set
        /// to the boundaries of the kept records.
        /// </summary>
        public static void Cut(string inputEph, JulianDate begin, JulianDate end, string outputEph)
        {
            // begin must be strictly earlier than end.
            if (begin - end >= new Duration())
            {
                throw new Exception("End epoch must be after begin epoch.");
            }
            using (var ifs = File.OpenRead(inputEph))
            using (var ibr = new BinaryReader(ifs))
            using (var ofs = new FileStream(outputEph, FileMode.Create))
            using (var obw = new BinaryWriter(ofs))
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new EphemerisBinder();
                var componentsPerRecord = ibr.ReadInt32();
                var firstJd = ibr.ReadInt32();
                var lastJd = ibr.ReadInt32();
                var daysPerRecord = ibr.ReadInt32();
                var constantsNames = (Dictionary<string, double>) formatter.Deserialize(ifs);
                var formatArray = (int[,]) formatter.Deserialize(ifs);

                var d0 = begin.ToDouble() - 0.5;
                var d1 = end.ToDouble() - 0.5;
                if (d0 < firstJd)
                {
                    throw new ArgumentOutOfRangeException("begin", "is outside the span of the file.");
                }
                if (d1 > lastJd)
                {
                    throw new ArgumentOutOfRangeException("end", "is outside the span of the file.");
                }
                // Uses the same clamping as GetIndex. Example with firstJd 100 and 32-day records:
                // begin day 150 and end day 200 give offsets 50 and 100, so records 1 to 3 are
                // kept and the header span is 132 to 228.
                var jd0 = (int) Math.Floor(d0) - firstJd;
                var jd1 = Math.Min((int) Math.Floor(d1), lastJd - 1) - firstJd;

                var record0 = jd0/daysPerRecord;
                var record1 = jd1/daysPerRecord;

                obw.Write(componentsPerRecord);
                obw.Write(firstJd + record0*daysPerRecord);
                obw.Write(firstJd + (record1 + 1)*daysPerRecord);
                obw.Write(daysPerRecord);
                formatter.Serialize(ofs, constantsNames);
                formatter.Serialize(ofs, formatArray);

                // The stream sits just past the serialized objects, so skipping record0 records of
                // 8-byte doubles reaches the first kept record. record1 - record0 + 1 records are
                // then copied.
                ifs.Seek(record0*componentsPerRecord*8, SeekOrigin.Current);
                for (int record = record1 - record0; record >= 0; record--)
                {
                    for (int icomponent = componentsPerRecord; icomponent > 0; icomponent--)
                    {
                        obw.Write(ibr.ReadDouble());
                    }
                }
            }
        }

        /// <summary>
        /// Joins two binary files with the same DENUM. The header comes from the file that starts
        /// earlier, and its end is the later of the two ends. All data of the earlier file is
        /// copied, followed by only those records of the other file that lie past that end.
        /// </summary>
        public static void Splice(string inputEph1, string inputEph2, string outputEph)
        {
            using (var ifs1 = File.OpenRead(inputEph1))
            using (var ifs2 = File.OpenRead(inputEph2))
            using (var ibr1 = new BinaryReader(ifs1))
            using (var ibr2 = new BinaryReader(ifs2))
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new EphemerisBinder();
                var componentsPerRecord1 = ibr1.ReadInt32();
                var firstJd1 = ibr1.ReadInt32();
                var lastJd1 = ibr1.ReadInt32();
                var daysPerRecord1 = ibr1.ReadInt32();
                var constantsNames1 = (Dictionary<string, double>)formatter.Deserialize(ifs1);
                var formatArray1 = (int[,])formatter.Deserialize(ifs1);
                var componentsPerRecord2 = ibr2.ReadInt32();
                var firstJd2 = ibr2.ReadInt32();
                var lastJd2 = ibr2.ReadInt32();
                var daysPerRecord2 = ibr2.ReadInt32();
                var constantsNames2 = (Dictionary<string, double>)formatter.Deserialize(ifs2);
                var formatArray2 = (int[,])formatter.Deserialize(ifs2);

                // Only DENUM is compared; record format and layout are taken from the earlier
                // file.
                if (constantsNames1["DENUM"] != constantsNames2["DENUM"])
                {
                    throw new Exception("Files have different DE numbers.");
                }
                // Spans that touch, with one ending where the other begins, are accepted; any gap
                // throws.
                if ((firstJd1 <= firstJd2 && lastJd1 < firstJd2) ||
                    (firstJd2 <= firstJd1 && lastJd2 < firstJd1))
                {
                    throw new Exception("Time gap between input files.");
                }

                using (var ofs = new FileStream(outputEph, FileMode.Create))
                using (var obw = new BinaryWriter(ofs))
                {
                    if (firstJd1 <= firstJd2)
                    {
                        obw.Write(componentsPerRecord1);
                        obw.Write(firstJd1);
                        obw.Write(lastJd2 > lastJd1 ? lastJd2 : lastJd1);
                        obw.Write(daysPerRecord1);
                        formatter.Serialize(ofs, constantsNames1);
                        formatter.Serialize(ofs, formatArray1);

                        var bytesForData = (int) (ifs1.Length - ifs1.Position)/8;
                        for (int i = bytesForData; i > 0; i--)
                        {
                            obw.Write(ibr1.ReadDouble());
                        }
                        // The second file ends within the first, so nothing more is copied.
                        if (lastJd2 <= lastJd1) return;

                        // Skips the records of the second file already covered by the first.
                        // Example: first file 100 to 228, second file 196 to 324, 32-day records:
                        // (228 - 196)/32 = 1 record is skipped and copying resumes at day 228.
                        var skipNum = (lastJd1 - firstJd2)/daysPerRecord2*componentsPerRecord2*8;
                        ifs2.Seek(skipNum, SeekOrigin.Current);

                        bytesForData = (int) (ifs2.Length - ifs2.Position)/8;
                        for (int i = bytesForData; i > 0; i--)
                        {
                            obw.Write(ibr2.ReadDouble());
                        }
                    }
                    else
                    {
                        // The same steps as the branch above, with the roles of the two files
                        // swapped.
                        obw.Write(componentsPerRecord2);
                        obw.Write(firstJd2);
                        obw.Write(lastJd1 > lastJd2 ? lastJd1 : lastJd2);
                        obw.Write(daysPerRecord2);
                        formatter.Serialize(ofs, constantsNames2);
                        formatter.Serialize(ofs, formatArray2);

                        var bytesForData = (int) (ifs2.Length - ifs2.Position)/8;
                        for (int i = bytesForData; i > 0; i--)
                        {
                            obw.Write(ibr2.ReadDouble());
                        }
                        if (lastJd1 <= lastJd2) return;

                        var skipNum = (lastJd2 - firstJd1)/daysPerRecord1*componentsPerRecord1*8;
                        ifs1.Seek(skipNum, SeekOrigin.Current);

                        bytesForData = (int) (ifs1.Length - ifs1.Position)/8;
                        for (int i = bytesForData; i > 0; i--)
                        {
                            obw.Write(ibr1.ReadDouble());
                        }
                    }
                }
            }
        }

        #endregion

        #region Temporary functions.

        /// <summary>
        /// Flags one column for position and velocity, interpolates all flagged columns and returns
        /// that column. The caller's stateList is modified, which is why each Read builds a new
        /// one.
        /// </summary>
        private PVVector getState(JulianDate tdb, ChebychevBody body, int[] stateList)
        {
            stateList[(int) body] = 2;
            GetState(tdb, stateList);
            return StateToPVVector(body);
        }

        #endregion

        #region Private Methods.

        /// <summary>
        /// Sums Chebyshev series for one column: position component j is the sum of c_ij T_i(x),
        /// and when stateList asks for it, velocity is the sum of c_ij T'_i(x) rescaled from x to
        /// days. Components beyond row 3 of the format are written as 0.
        /// </summary>
        private void interpolate(JulianDate tdb, int column, int[] stateList)
        {
            var place = _chebyFormat[1, column];
            double chebyTime;
            var index = GetIndex(tdb, (ChebychevBody) column, out chebyTime);
            var twiceChebyTime = 2*chebyTime;
            var n = _chebyFormat[3, column];
            // T_i is rebuilt with T_i = 2x T_{i-1} - T_{i-2} when x differs from the cached value.
            // When x matches, only entries past the cached count are added, since a column with
            // more coefficients needs a longer table.
            if (_chebyPositionPoly[1] != chebyTime || _chebyPositionPolyCount < 2)
            {
                _chebyPositionPoly[1] = chebyTime;
                for (int i = 2; i < place; i++)
                {
                    _chebyPositionPoly[i] = twiceChebyTime*_chebyPositionPoly[i - 1] - _chebyPositionPoly[i - 2];
                }
                _chebyPositionPolyCount = place;
            }
            else
            {
                for (int i = _chebyPositionPolyCount; i < place; i++)
                {
                    _chebyPositionPoly[i] = twiceChebyTime*_chebyPositionPoly[i - 1] - _chebyPositionPoly[i - 2];
                }
                if (place > _chebyPositionPolyCount) _chebyPositionPolyCount = place;
            }
            // Within a subinterval the coefficients are stored component after component: the i-th
            // coefficient of component j is at index + j*place + i.
            for (int j = 0; j < n; j++)
            {
                _state[j, column] = 0;
                for (int i = place - 1; i >= 0; i--)
                {
                    _state[j, column] += _chebyCoeff[index + j*place + i]*_chebyPositionPoly[i];
                }
            }
            for (int j = n; j < 3; j++)
            {
                _state[j, column] = 0;
            }
            // Derivatives follow T'_i = 2x T'_{i-1} + 2T_{i-1} - T'_{i-2} from T'_1 = 1 and T'_2 =
            // 4x, which also serves as the cache key. At x = 0.5, for example, T'_2 = 2 and T'_3 =
            // 2 + 2*(-0.5) - 1 = 0.
            if (stateList[column] > 1)
            {
                if (_chebyVelocityPoly[2] != 2*twiceChebyTime || _chebyVelocityPolyCount < 3)
                {
                    _chebyVelocityPoly[2] = 2*twiceChebyTime;
                    for (int i = 3; i < place; i++)
                    {
                        _chebyVelocityPoly[i] = twiceChebyTime*_chebyVelocityPoly[i - 1] + 2*_chebyPositionPoly[i - 1] -
                                                _chebyVelocityPoly[i - 2];
                    }
                    _chebyVelocityPolyCount = place;
                }
                else
                {
                    for (int i = _chebyVelocityPolyCount; i < place; i++)
                    {
                        _chebyVelocityPoly[i] = twiceChebyTime*_chebyVelocityPoly[i - 1] + 2*_chebyPositionPoly[i - 1] -
                                                _chebyVelocityPoly[i - 2];
                    }
                    _chebyVelocityPolyCount = place;
                }
                var subIntervals = _chebyFormat[2, column];
                // This is dx/dt: a subinterval of daysPerRecord/subIntervals days spans width 2 in
                // x, so 32-day records with 8 subintervals give 2*8/32 = 0.5, and velocities come
                // out per day.
                var stateMultiplier = 2.0*subIntervals/_daysPerRecord;
                for (int j = 3; j < n + 3; j++)
                {
                    _state[j, column] = 0;
                    // The loop stops at i = 1 because T'_0 is 0.
                    for (int i = place - 1; i > 0; i--)
                    {
                        _state[j, column] += _chebyCoeff[index + (j - 3)*place + i]*_chebyVelocityPoly[i];
                    }
                    _state[j, column] *= stateMultiplier;
                }
                for (int j = n + 3; j < 6; j++)
                {
                    _state[j, column] = 0;
                }
            }
            else
            {
                // Position-only requests (stateList value 1) get zero velocity rather than stale
                // values.
                for (int j = 3; j < 6; j++)
                {
                    _state[j, column] = 0;
                }
            }
        }

        #endregion

        #region Private Class.

        /// <summary>
        /// Resolves every type named in the serialized stream and rejects any type outside a small
        /// allow-list before BinaryFormatter creates it.
        /// </summary>
        private sealed class EphemerisBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing true makes an unresolvable name throw instead of returning null.
                var type = Type.GetType(typeName + ", " + assemblyName, true);
                if (!IsAllowed(type))
                {
                    throw new SerializationException("Type " + typeName + " is not allowed in an ephemeris file.");
                }
                return type;
            }

            /// <summary>
            /// Arrays are judged by their element type, and generic types by every argument and
            /// then by their definition. The type must come from the same assembly as object and be
            /// string, double, int or a type in System.Collections.Generic: int[,] and
            /// Dictionary&lt;string, double&gt; pass, while Dictionary&lt;string, object&gt; fails
            /// on object.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.Assembly != typeof(object).Assembly)
                {
                    return false;
                }
                if (type.IsGenericType)
                {
                    foreach (var argument in type.GetGenericArguments())
                    {
                        if (!IsAllowed(argument)) return false;
                    }
                    type = type.GetGenericTypeDefinition();
                }
                return type == typeof(string) || type == typeof(double) || type == typeof(int) ||
                       type.Namespace == "System.Collections.Generic";
            }
        }

        /// <summary>
        /// Whitespace tokenizer over a TextReader that walks tokens across lines and skips blank
        /// lines; an empty token array marks the end of input.
        /// </summary>
        private class jplFile
        {
            /// <summary>
            /// Loads the first non-blank line at once, so TokenCount and Token work right after
            /// construction; input with no such line throws.
            /// </summary>
            public jplFile(TextReader tr)
            {
                string line;
                while ((line = tr.ReadLine()) != null)
                {
                    if (!string.IsNullOrWhiteSpace(line)) break;
                }
                if (line == null)
                {
                    throw new Exception("File is empty.");
                }
                _tr = tr;
                _tokens = line.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);
                _tokenIndex = 0;
            }

            /// <summary>
            /// Returns the new line's token count, or 0 at end of input, after which EOF is true
            /// and GetNextToken throws.
            /// </summary>
            public int GetNextLine()
            {
                string line;
                while ((line = _tr.ReadLine()) != null)
                {
                    if (!string.IsNullOrWhiteSpace(line)) break;
                }
                if (line == null)
                {
                    _tokens = new string[0];
                    return 0;
                }
                _tokens = line.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries);
                _tokenIndex = 0;
                return _tokens.Length;
            }

            /// <summary>
            /// Searches the lines after the current one for GROUP groupNumber, ignoring case, then
            /// moves to the next non-blank line so the next token read is the group's first item.
            /// </summary>
            public void FindGroup(string groupNumber)
            {
                int nTokens;
                while ((nTokens = GetNextLine()) != 0)
                {
                    if (_tokens.Length >= 2 && _tokens[0].Equals("GROUP", StringComparison.InvariantCultureIgnoreCase) && _tokens[1].Equals(groupNumber, StringComparison.InvariantCultureIgnoreCase))
                        break;
                }
                if (nTokens == 0)
                {
                    throw new Exception("Group " + groupNumber + " not found.");
                }
                GetNextLine();
            }

            /// <summary>
            /// Moves to the next non-blank line when the current one is used up, so values can span
            /// lines.
            /// </summary>
            public string GetNextToken()
            {
                if (_tokenIndex >= _tokens.Length)
                {
                    if (GetNextLine() == 0)
                    {
                        throw new Exception("No more tokens in file.");
                    }
                }
                return _tokens[_tokenIndex++];
            }

            public int GetNextInt()
            {
                return int.Parse(GetNextToken());
            }

            /// <summary>
            /// Fortran-style exponents such as 1.5D+03 become 1.5E+03 before parsing with the
            /// invariant culture.
            /// </summary>
            public double GetNextDouble()
            {
                var doubleString = GetNextToken();
                doubleString = doubleString.Replace('D', 'E');
                doubleString = doubleString.Replace('d', 'e');
                return double.Parse(doubleString, CultureInfo.InvariantCulture);
            }

            public int TokenCount
            {
                get
                {
                    return _tokens.Length;
                }
            }

            public string Token(int index)
            {
                if (index >= _tokens.Length)
                {
                    throw new ArgumentOutOfRangeException("index", "out of bounds");
                }
                return _tokens[index];
            }

            public bool EOF()
            {
                return _tokens.Length == 0;
            }

            private TextReader _tr;
            private string[] _tokens;
            private int _tokenIndex;
        }
        #endregion
    }
}
