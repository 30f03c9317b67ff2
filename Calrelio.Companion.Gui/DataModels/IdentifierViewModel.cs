/*
 * Holds an editable copy of one Identifier's fields for binding and moves them between that
 * wrapped object and the database. ReadFromIdentifier copies the model into the properties, and
 * the properties can then change freely. WriteToIdentifier copies them back, converting the tare
 * flag between a bool and the "1"/"2" strings, then adds or updates the record through
 * DatabaseController. Edits reach neither the wrapped object nor the database until
 * WriteToIdentifier runs.
 */
using Calrelio.Companion.Controllers;
using Calrelio.Companion.Data.Model;
using Calrelio.Wpf;

namespace Calrelio.Companion.Gui.Views.DataModels
{
    public class IdentifierViewModel : ObservableObject
    {
        #region Fields

        /// <summary>
        /// The properties below are a separate working copy of this model's fields, and the two
        /// stay apart between calls to ReadFromIdentifier and WriteToIdentifier.
        /// </summary>
        private Identifier _identifier;

        private int? _indicatorId;
            private string _id;
            private bool _tareFlag;
            private double? _tareWeight;
            private double? _accumulatedWeight;
            private int? _accumulatedLoads;
            private string _referenceId;
            private double? _fastCutOffWeight;
            private double? _slowCutOffWeight;
            private double? _trimWeight;
            private int? _cycleCount;

            /// <summary>
            /// View-only selection state; it is never copied to or from the Identifier.
            /// </summary>
            private bool _isSelected;

        #endregion

        #region Constructors

            /// <summary>
            /// The chained constructor runs first and copies the blank Identifier's values in, then
            /// this body overwrites all but Id with zeros, false and an empty string. These
            /// defaults stay in the view model only; a later WriteToIdentifier stores them,
            /// including TareFlag false as "1".
            /// </summary>
            public IdentifierViewModel() : this(new Identifier())
            {
                IndicatorId = 0;
                TareFlag = false;
                TareWeight = 0.0;
                AccumulatedWeight = 0.0;
                AccumulatedLoads = 0;
                ReferenceId = string.Empty;
                FastCutoffWeight = 0.0;
                SlowCutoffWeight = 0.0;
                TrimWeight = 0.0;
                CycleCount = 0;
            }

        public IdentifierViewModel(Identifier identifier)
        {
            _identifier = identifier;
            ReadFromIdentifier();

            IsSelected = false;
        }
        #endregion

        #region Properties

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                SetField(ref _id, value, () => Id);
            }
        }

        public int? IndicatorId
        {
            get { return _indicatorId; }
            set { SetField(ref _indicatorId, value, () => IndicatorId); }
        }

        public bool TareFlag
        {
            get
            {
                return _tareFlag;
            }
            set
            {
                SetField(ref _tareFlag, value, () => TareFlag);
            }
        }

        public double? TareWeight
        {
            get
            {
                return _tareWeight;
            }
            set
            {
                SetField(ref _tareWeight, value, () => TareWeight);
            }
        }

        public double? AccumulatedWeight
        {
            get
            {
                return _accumulatedWeight;
            }
            set
            {
                SetField(ref _accumulatedWeight, value, () => AccumulatedWeight);
            }
        }

        public int? AccumulatedLoads
        {
            get
            {
                return _accumulatedLoads;
            }
            set
            {
                SetField(ref _accumulatedLoads, value, () => AccumulatedLoads);
            }
        }

        public string ReferenceId
        {
            get
            {
                return _referenceId;
            }
            set
            {
                SetField(ref _referenceId, value, () => ReferenceId);
            }
        }

        public double? FastCutoffWeight
        {
            get
            {
                return _fastCutOffWeight;
            }
            set
            {
                SetField(ref _fastCutOffWeight, value, () => FastCutoffWeight);
            }
        }

        public double? SlowCutoffWeight
        {
            get
            {
                return _slowCutOffWeight;
            }
            set
            {
                SetField(ref _slowCutOffWeight, value, () => SlowCutoffWeight);
            }
        }

        public double? TrimWeight
        {
            get
            {
                return _trimWeight;
            }
            set
            {
                SetField(ref _trimWeight, value, () => TrimWeight);
            }
        }

        public int? CycleCount
        {
            get
            {
                return _cycleCount;
            }
            set
            {
                SetField(ref _cycleCount, value, () => CycleCount);
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                SetField(ref _isSelected, value, () => IsSelected);
            }
        }

        #endregion

        #region Public Methods

        public void ReadFromIdentifier()
        {
            Id = _identifier.Id;
            IndicatorId = _identifier.IndicatorId;
            // Only the exact string "1" reads as false; "2", null or any other text reads as true.
            // Example: a stored "0" gives TareFlag true, and WriteToIdentifier then stores it back
            // as "2".
            TareFlag = _identifier.TareFlag != "1";
            TareWeight = _identifier.TareWeight;
            AccumulatedWeight = _identifier.AccumWeight;
            AccumulatedLoads = _identifier.AccumLoads;
            ReferenceId = _identifier.ReferenceId;
            FastCutoffWeight = _identifier.FastCutoffWeight;
            SlowCutoffWeight = _identifier.SlowCutoffWeight;
            TrimWeight = _identifier.TrimWeight;
            CycleCount = _identifier.CycleCount;
        }

        /// <summary>
        /// Pushes every property into the wrapped model before touching the database, so the saved
        /// record holds the current edits.
        /// </summary>
        public void WriteToIdentifier()
        {
            _identifier.Id = Id;
            _identifier.IndicatorId = IndicatorId;
            // Inverse of the read mapping: true becomes "2" and false becomes "1", so only those
            // two strings are ever written.
            _identifier.TareFlag = TareFlag ? "2" : "1";
            _identifier.TareWeight = TareWeight;
            _identifier.AccumWeight = AccumulatedWeight;
            _identifier.AccumLoads = AccumulatedLoads;
            _identifier.ReferenceId = ReferenceId;
            _identifier.FastCutoffWeight = FastCutoffWeight;
            _identifier.SlowCutoffWeight = SlowCutoffWeight;
            _identifier.TrimWeight = TrimWeight;
            _identifier.CycleCount = CycleCount;

            // DatabaseController decides from the Identifier whether a record already exists; an
            // existing record is updated, otherwise a new one is added.
            if (DatabaseController.ContainsId(_identifier))
            {
                DatabaseController.UpdateId(_identifier);
            }
            else
            {
                DatabaseController.AddId(_identifier);
            }
        }

        /// <summary>
        /// Returns the wrapped model itself, which holds the property edits only after
        /// WriteToIdentifier.
        /// </summary>
        public Identifier GetIdentifier()
        {
            return _identifier;
        }

        #endregion
    }
}
