/*
 * Wraps one Transaction record from the data model in a bindable object for the GUI, holding its
 * own copy of each mapped value in a private field. The constructor stores the record and at once
 * copies its values in through the public property setters, each of which passes the backing field
 * and the new value to the inherited SetField helper together with a lambda naming the property.
 * Edits made through bindings stay in this object until WriteToTransaction copies them back onto
 * the same wrapped record, and calling ReadFromTransaction again discards them by reloading from
 * it. IsSelected is never copied in either direction.
 */
using Calrelio.Wpf;
using Calrelio.Companion.Data.Model;
using System;

namespace Calrelio.Companion.Gui.Views.DataModels
{
    /// <summary>
    /// Keeps its own field per value instead of forwarding each property to the Transaction, so
    /// between the two copy calls bindings see this object's values, not the record's.
    /// </summary>
    public class TransactionViewModel : ObservableObject
    {
        /// <summary>
        /// The wrapped record: set once by the constructor and used only by ReadFromTransaction and
        /// WriteToTransaction. No member returns it, so a caller that wants to see written-back
        /// values must keep its own reference to the instance it passed in.
        /// </summary>
        private Transaction _transaction;
        /// <summary>
        /// The only numeric field that is not nullable, so Id always holds a value; every other
        /// number here may be null.
        /// </summary>
        private Int64 _id;
        /// <summary>
        /// Nullable numbers keep a missing value as null rather than 0, and both copy methods pass
        /// that null straight through, so no default is ever substituted on the way in or out.
        /// </summary>
        private Int32? _continuousNumber;
        /// <summary>
        /// Gross, tare and net are three independent fields; none is computed from the others
        /// anywhere in this class.
        /// </summary>
        private Double? _grossWeight;
        private Double? _tareWeight;
        private Double? _netWeight;
        private Double? _grossAccum;
        private Double? _netAccum;
        /// <summary>
        /// Strings may be null; nothing here trims, validates or replaces a null with an empty
        /// string.
        /// </summary>
        private string _unit;
        private Int32? _count;
        private Double? _pieceWeight;
        /// <summary>
        /// Nullable as well, so a record without a date stays without one after a round trip
        /// through this object.
        /// </summary>
        private DateTime? _transactionDate;
        private string _identifier1;
        private string _identifier2;
        private string _identifier3;
        private string _identifier4;
        private Double? _totalWeight;
        private Double? _averageWeight;
        /// <summary>
        /// Backs GrossScale1, which the copy methods pair with the record's Scale1Gross; the names
        /// differ on the two sides, so renaming either one means editing both copy methods by hand.
        /// </summary>
        private Double? _grossScale1;
        private Double? _grossScale2;
        private Double? _grossScale3;
        /// <summary>
        /// Nine fixed axle slots, one field each; holding a tenth axle needs a new field, property
        /// and a line in each copy method, since nothing here loops over the slots.
        /// </summary>
        private Double? _axle01;
        private Double? _axle02;
        private Double? _axle03;
        private Double? _axle04;
        private Double? _axle05;
        private Double? _axle06;
        private Double? _axle07;
        private Double? _axle08;
        private Double? _axle09;
        private string _header1;
        private string _header2;
        private string _header3;
        private string _reference1;
        private string _reference2;
        private string _reference3;
        private Int32? _batchCycle;
        private Double? _runningTotal;
        private Double? _batchWeight;
        /// <summary>
        /// Sixteen numbered ingredient slots, each its own field rather than a collection, so the
        /// count is fixed at sixteen.
        /// </summary>
        private string _ingredient01;
        private string _ingredient02;
        private string _ingredient03;
        private string _ingredient04;
        private string _ingredient05;
        private string _ingredient06;
        private string _ingredient07;
        private string _ingredient08;
        private string _ingredient09;
        private string _ingredient10;
        private string _ingredient11;
        private string _ingredient12;
        private string _ingredient13;
        private string _ingredient14;
        private string _ingredient15;
        private string _ingredient16;
        /// <summary>
        /// Sixteen numbered layer weight slots, laid out like the ingredient fields with one field
        /// per slot.
        /// </summary>
        private Double? _layerWeight01;
        private Double? _layerWeight02;
        private Double? _layerWeight03;
        private Double? _layerWeight04;
        private Double? _layerWeight05;
        private Double? _layerWeight06;
        private Double? _layerWeight07;
        private Double? _layerWeight08;
        private Double? _layerWeight09;
        private Double? _layerWeight10;
        private Double? _layerWeight11;
        private Double? _layerWeight12;
        private Double? _layerWeight13;
        private Double? _layerWeight14;
        private Double? _layerWeight15;
        private Double? _layerWeight16;
        /// <summary>
        /// Sixteen numbered layer text slots, again one field each.
        /// </summary>
        private string _layer01;
        private string _layer02;
        private string _layer03;
        private string _layer04;
        private string _layer05;
        private string _layer06;
        private string _layer07;
        private string _layer08;
        private string _layer09;
        private string _layer10;
        private string _layer11;
        private string _layer12;
        private string _layer13;
        private string _layer14;
        private string _layer15;
        private string _layer16;
        /// <summary>
        /// Nullable, so a record with no indicator keeps null here.
        /// </summary>
        private Int32? _indicatorId;
        /// <summary>
        /// Selection state that belongs only to this view object; it starts false by field default
        /// and is not taken from or written to the record.
        /// </summary>
        private bool _isSelected;

        /// <summary>
        /// Chains to the wrapping constructor with a fresh Transaction, so ReadFromTransaction has
        /// already filled every mapped field from that blank record before this body runs.
        /// </summary>
        public TransactionViewModel() : this(new Transaction())
        {
            // Assigned through the property, so this goes through SetField after the values read
            // from the blank record.
            IsSelected = false;
        }

        /// <summary>
        /// Stores the given record and then copies from it at once, so the fields match the record
        /// when construction ends. Passing null stores null, and the first read inside
        /// ReadFromTransaction then throws a NullReferenceException.
        /// </summary>
        public TransactionViewModel(Transaction containedObject)
        {
            _transaction = containedObject;
            // Must come after the assignment above: ReadFromTransaction reads through
            // _transaction, which would still be null if the two lines were swapped.
            ReadFromTransaction();
        }


        /// <summary>
        /// Every property in this class follows this shape: the getter returns the backing field
        /// and the setter hands that field by reference to SetField along with an expression naming
        /// the property, so the property name comes from a compiler-checked lambda instead of a
        /// string literal.
        /// </summary>
        public Int64 Id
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

        /// <summary>
        /// Copied as the record holds it; nothing here generates or increments this number.
        /// </summary>
        public Int32? ContinuousNumber
        {
            get
            {
                return _continuousNumber;
            }
            set
            {
                SetField(ref _continuousNumber, value, () => ContinuousNumber);
            }
        }

        /// <summary>
        /// Not linked to TareWeight or NetWeight: setting GrossWeight from 1000 to 1200 while
        /// TareWeight is 200 leaves NetWeight at its old value rather than making it 1000, since no
        /// setter recomputes anything.
        /// </summary>
        public Double? GrossWeight
        {
            get
            {
                return _grossWeight;
            }
            set
            {
                SetField(ref _grossWeight, value, () => GrossWeight);
            }
        }

        public Double? TareWeight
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

        /// <summary>
        /// Only stored and copied; any rule tying net to gross and tare has to be applied by
        /// whoever sets these values.
        /// </summary>
        public Double? NetWeight
        {
            get
            {
                return _netWeight;
            }
            set
            {
                SetField(ref _netWeight, value, () => NetWeight);
            }
        }

        /// <summary>
        /// Accumulated values are likewise only stored; nothing here adds the current GrossWeight
        /// or NetWeight into GrossAccum or NetAccum.
        /// </summary>
        public Double? GrossAccum
        {
            get
            {
                return _grossAccum;
            }
            set
            {
                SetField(ref _grossAccum, value, () => GrossAccum);
            }
        }

        public Double? NetAccum
        {
            get
            {
                return _netAccum;
            }
            set
            {
                SetField(ref _netAccum, value, () => NetAccum);
            }
        }

        /// <summary>
        /// Free text copied as is; changing it does not convert any of the weight values held
        /// alongside it.
        /// </summary>
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                SetField(ref _unit, value, () => Unit);
            }
        }

        /// <summary>
        /// Count, PieceWeight, TotalWeight and AverageWeight are all held separately; AverageWeight
        /// is not derived from TotalWeight and Count here, so a Count of 0 causes no division and
        /// AverageWeight keeps whatever it was given.
        /// </summary>
        public Int32? Count
        {
            get
            {
                return _count;
            }
            set
            {
                SetField(ref _count, value, () => Count);
            }
        }

        public Double? PieceWeight
        {
            get
            {
                return _pieceWeight;
            }
            set
            {
                SetField(ref _pieceWeight, value, () => PieceWeight);
            }
        }

        /// <summary>
        /// Copied as given in both directions; no time-zone or Kind conversion is done here.
        /// </summary>
        public DateTime? TransactionDate
        {
            get
            {
                return _transactionDate;
            }
            set
            {
                SetField(ref _transactionDate, value, () => TransactionDate);
            }
        }

        /// <summary>
        /// Identifier1 to Identifier4 map one to one to the record's fields of the same name.
        /// </summary>
        public string Identifier1
        {
            get
            {
                return _identifier1;
            }
            set
            {
                SetField(ref _identifier1, value, () => Identifier1);
            }
        }

        public string Identifier2
        {
            get
            {
                return _identifier2;
            }
            set
            {
                SetField(ref _identifier2, value, () => Identifier2);
            }
        }

        public string Identifier3
        {
            get
            {
                return _identifier3;
            }
            set
            {
                SetField(ref _identifier3, value, () => Identifier3);
            }
        }

        public string Identifier4
        {
            get
            {
                return _identifier4;
            }
            set
            {
                SetField(ref _identifier4, value, () => Identifier4);
            }
        }

        /// <summary>
        /// Not summed from any other property; it holds only what the record or the view supplies.
        /// </summary>
        public Double? TotalWeight
        {
            get
            {
                return _totalWeight;
            }
            set
            {
                SetField(ref _totalWeight, value, () => TotalWeight);
            }
        }

        public Double? AverageWeight
        {
            get
            {
                return _averageWeight;
            }
            set
            {
                SetField(ref _averageWeight, value, () => AverageWeight);
            }
        }

        /// <summary>
        /// Exposed as GrossScale1 but filled from and written to the record's Scale1Gross; the same
        /// swap of name order holds for scales 2 and 3.
        /// </summary>
        public Double? GrossScale1
        {
            get
            {
                return _grossScale1;
            }
            set
            {
                SetField(ref _grossScale1, value, () => GrossScale1);
            }
        }

        public Double? GrossScale2
        {
            get
            {
                return _grossScale2;
            }
            set
            {
                SetField(ref _grossScale2, value, () => GrossScale2);
            }
        }

        public Double? GrossScale3
        {
            get
            {
                return _grossScale3;
            }
            set
            {
                SetField(ref _grossScale3, value, () => GrossScale3);
            }
        }

        /// <summary>
        /// Axle values are independent of each other and of GrossWeight; no total across Axle01 to
        /// Axle09 is kept in sync here.
        /// </summary>
        public Double? Axle01
        {
            get
            {
                return _axle01;
            }
            set
            {
                SetField(ref _axle01, value, () => Axle01);
            }
        }

        public Double? Axle02
        {
            get
            {
                return _axle02;
            }
            set
            {
                SetField(ref _axle02, value, () => Axle02);
            }
        }

        public Double? Axle03
        {
            get
            {
                return _axle03;
            }
            set
            {
                SetField(ref _axle03, value, () => Axle03);
            }
        }

        public Double? Axle04
        {
            get
            {
                return _axle04;
            }
            set
            {
                SetField(ref _axle04, value, () => Axle04);
            }
        }

        public Double? Axle05
        {
            get
            {
                return _axle05;
            }
            set
            {
                SetField(ref _axle05, value, () => Axle05);
            }
        }

        public Double? Axle06
        {
            get
            {
                return _axle06;
            }
            set
            {
                SetField(ref _axle06, value, () => Axle06);
            }
        }

        public Double? Axle07
        {
            get
            {
                return _axle07;
            }
            set
            {
                SetField(ref _axle07, value, () => Axle07);
            }
        }

        public Double? Axle08
        {
            get
            {
                return _axle08;
            }
            set
            {
                SetField(ref _axle08, value, () => Axle08);
            }
        }

        public Double? Axle09
        {
            get
            {
                return _axle09;
            }
            set
            {
                SetField(ref _axle09, value, () => Axle09);
            }
        }

        /// <summary>
        /// Header1 to Header3 and Reference1 to Reference3 are plain text slots mapped by identical
        /// names in both copy methods.
        /// </summary>
        public string Header1
        {
            get
            {
                return _header1;
            }
            set
            {
                SetField(ref _header1, value, () => Header1);
            }
        }

        public string Header2
        {
            get
            {
                return _header2;
            }
            set
            {
                SetField(ref _header2, value, () => Header2);
            }
        }

        public string Header3
        {
            get
            {
                return _header3;
            }
            set
            {
                SetField(ref _header3, value, () => Header3);
            }
        }

        public string Reference1
        {
            get
            {
                return _reference1;
            }
            set
            {
                SetField(ref _reference1, value, () => Reference1);
            }
        }

        public string Reference2
        {
            get
            {
                return _reference2;
            }
            set
            {
                SetField(ref _reference2, value, () => Reference2);
            }
        }

        public string Reference3
        {
            get
            {
                return _reference3;
            }
            set
            {
                SetField(ref _reference3, value, () => Reference3);
            }
        }

        /// <summary>
        /// Nullable count that is copied in both directions and never advanced here.
        /// </summary>
        public Int32? BatchCycle
        {
            get
            {
                return _batchCycle;
            }
            set
            {
                SetField(ref _batchCycle, value, () => BatchCycle);
            }
        }

        /// <summary>
        /// Copied in both directions under the same name on the record.
        /// </summary>
        public Double? BatchWeight
        {
            get
            {
                return _batchWeight;
            }
            set
            {
                SetField(ref _batchWeight, value, () => BatchWeight);
            }
        }

        /// <summary>
        /// Uses the same getter and SetField pattern as the properties above.
        /// </summary>
        public Double? RunningTotal
        {
            get
            {
                return _runningTotal;
            }
            set
            {
                SetField(ref _runningTotal, value, () => RunningTotal);
            }
        }

        /// <summary>
        /// Ingredient01 to Ingredient16 are each listed separately in both copy methods, so adding
        /// or removing a slot means touching the field, the property and both methods.
        /// </summary>
        public string Ingredient01
        {
            get
            {
                return _ingredient01;
            }
            set
            {
                SetField(ref _ingredient01, value, () => Ingredient01);
            }
        }

        public string Ingredient02
        {
            get
            {
                return _ingredient02;
            }
            set
            {
                SetField(ref _ingredient02, value, () => Ingredient02);
            }
        }

        public string Ingredient03
        {
            get
            {
                return _ingredient03;
            }
            set
            {
                SetField(ref _ingredient03, value, () => Ingredient03);
            }
        }

        public string Ingredient04
        {
            get
            {
                return _ingredient04;
            }
            set
            {
                SetField(ref _ingredient04, value, () => Ingredient04);
            }
        }

        public string Ingredient05
        {
            get
            {
                return _ingredient05;
            }
            set
            {
                SetField(ref _ingredient05, value, () => Ingredient05);
            }
        }

        public string Ingredient06
        {
            get
            {
                return _ingredient06;
            }
            set
            {
                SetField(ref _ingredient06, value, () => Ingredient06);
            }
        }

        public string Ingredient07
        {
            get
            {
                return _ingredient07;
            }
            set
            {
                SetField(ref _ingredient07, value, () => Ingredient07);
            }
        }

        public string Ingredient08
        {
            get
            {
                return _ingredient08;
            }
            set
            {
                SetField(ref _ingredient08, value, () => Ingredient08);
            }
        }

        public string Ingredient09
        {
            get
            {
                return _ingredient09;
            }
            set
            {
                SetField(ref _ingredient09, value, () => Ingredient09);
            }
        }

        public string Ingredient10
        {
            get
            {
                return _ingredient10;
            }
            set
            {
                SetField(ref _ingredient10, value, () => Ingredient10);
            }
        }

        public string Ingredient11
        {
            get
            {
                return _ingredient11;
            }
            set
            {
                SetField(ref _ingredient11, value, () => Ingredient11);
            }
        }

        public string Ingredient12
        {
            get
            {
                return _ingredient12;
            }
            set
            {
                SetField(ref _ingredient12, value, () => Ingredient12);
            }
        }

        public string Ingredient13
        {
            get
            {
                return _ingredient13;
            }
            set
            {
                SetField(ref _ingredient13, value, () => Ingredient13);
            }
        }

        public string Ingredient14
        {
            get
            {
                return _ingredient14;
            }
            set
            {
                SetField(ref _ingredient14, value, () => Ingredient14);
            }
        }

        public string Ingredient15
        {
            get
            {
                return _ingredient15;
            }
            set
            {
                SetField(ref _ingredient15, value, () => Ingredient15);
            }
        }

        public string Ingredient16
        {
            get
            {
                return _ingredient16;
            }
            set
            {
                SetField(ref _ingredient16, value, () => Ingredient16);
            }
        }

        /// <summary>
        /// LayerWeight01 to LayerWeight16 use the same getter and SetField pattern as the
        /// properties above.
        /// </summary>
        public Double? LayerWeight01
        {
            get
            {
                return _layerWeight01;
            }
            set
            {
                SetField(ref _layerWeight01, value, () => LayerWeight01);
            }
        }

        public Double? LayerWeight02
        {
            get
            {
                return _layerWeight02;
            }
            set
            {
                SetField(ref _layerWeight02, value, () => LayerWeight02);
            }
        }

        public Double? LayerWeight03
        {
            get
            {
                return _layerWeight03;
            }
            set
            {
                SetField(ref _layerWeight03, value, () => LayerWeight03);
            }
        }

        public Double? LayerWeight04
        {
            get
            {
                return _layerWeight04;
            }
            set
            {
                SetField(ref _layerWeight04, value, () => LayerWeight04);
            }
        }

        public Double? LayerWeight05
        {
            get
            {
                return _layerWeight05;
            }
            set
            {
                SetField(ref _layerWeight05, value, () => LayerWeight05);
            }
        }

        public Double? LayerWeight06
        {
            get
            {
                return _layerWeight06;
            }
            set
            {
                SetField(ref _layerWeight06, value, () => LayerWeight06);
            }
        }

        public Double? LayerWeight07
        {
            get
            {
                return _layerWeight07;
            }
            set
            {
                SetField(ref _layerWeight07, value, () => LayerWeight07);
            }
        }

        public Double? LayerWeight08
        {
            get
            {
                return _layerWeight08;
            }
            set
            {
                SetField(ref _layerWeight08, value, () => LayerWeight08);
            }
        }

        public Double? LayerWeight09
        {
            get
            {
                return _layerWeight09;
            }
            set
            {
                SetField(ref _layerWeight09, value, () => LayerWeight09);
            }
        }

        public Double? LayerWeight10
        {
            get
            {
                return _layerWeight10;
            }
            set
            {
                SetField(ref _layerWeight10, value, () => LayerWeight10);
            }
        }

        public Double? LayerWeight11
        {
            get
            {
                return _layerWeight11;
            }
            set
            {
                SetField(ref _layerWeight11, value, () => LayerWeight11);
            }
        }

        public Double? LayerWeight12
        {
            get
            {
                return _layerWeight12;
            }
            set
            {
                SetField(ref _layerWeight12, value, () => LayerWeight12);
            }
        }

        public Double? LayerWeight13
        {
            get
            {
                return _layerWeight13;
            }
            set
            {
                SetField(ref _layerWeight13, value, () => LayerWeight13);
            }
        }

        public Double? LayerWeight14
        {
            get
            {
                return _layerWeight14;
            }
            set
            {
                SetField(ref _layerWeight14, value, () => LayerWeight14);
            }
        }

        public Double? LayerWeight15
        {
            get
            {
                return _layerWeight15;
            }
            set
            {
                SetField(ref _layerWeight15, value, () => LayerWeight15);
            }
        }

        public Double? LayerWeight16
        {
            get
            {
                return _layerWeight16;
            }
            set
            {
                SetField(ref _layerWeight16, value, () => LayerWeight16);
            }
        }

        /// <summary>
        /// Layer01 to Layer16 use the same getter and SetField pattern as the properties above.
        /// </summary>
        public string Layer01
        {
            get
            {
                return _layer01;
            }
            set
            {
                SetField(ref _layer01, value, () => Layer01);
            }
        }

        public string Layer02
        {
            get
            {
                return _layer02;
            }
            set
            {
                SetField(ref _layer02, value, () => Layer02);
            }
        }

        public string Layer03
        {
            get
            {
                return _layer03;
            }
            set
            {
                SetField(ref _layer03, value, () => Layer03);
            }
        }

        public string Layer04
        {
            get
            {
                return _layer04;
            }
            set
            {
                SetField(ref _layer04, value, () => Layer04);
            }
        }

        public string Layer05
        {
            get
            {
                return _layer05;
            }
            set
            {
                SetField(ref _layer05, value, () => Layer05);
            }
        }

        public string Layer06
        {
            get
            {
                return _layer06;
            }
            set
            {
                SetField(ref _layer06, value, () => Layer06);
            }
        }

        public string Layer07
        {
            get
            {
                return _layer07;
            }
            set
            {
                SetField(ref _layer07, value, () => Layer07);
            }
        }

        public string Layer08
        {
            get
            {
                return _layer08;
            }
            set
            {
                SetField(ref _layer08, value, () => Layer08);
            }
        }

        public string Layer09
        {
            get
            {
                return _layer09;
            }
            set
            {
                SetField(ref _layer09, value, () => Layer09);
            }
        }

        public string Layer10
        {
            get
            {
                return _layer10;
            }
            set
            {
                SetField(ref _layer10, value, () => Layer10);
            }
        }

        public string Layer11
        {
            get
            {
                return _layer11;
            }
            set
            {
                SetField(ref _layer11, value, () => Layer11);
            }
        }

        public string Layer12
        {
            get
            {
                return _layer12;
            }
            set
            {
                SetField(ref _layer12, value, () => Layer12);
            }
        }

        public string Layer13
        {
            get
            {
                return _layer13;
            }
            set
            {
                SetField(ref _layer13, value, () => Layer13);
            }
        }

        public string Layer14
        {
            get
            {
                return _layer14;
            }
            set
            {
                SetField(ref _layer14, value, () => Layer14);
            }
        }

        public string Layer15
        {
            get
            {
                return _layer15;
            }
            set
            {
                SetField(ref _layer15, value, () => Layer15);
            }
        }

        public string Layer16
        {
            get
            {
                return _layer16;
            }
            set
            {
                SetField(ref _layer16, value, () => Layer16);
            }
        }

        /// <summary>
        /// The last value both copy methods handle.
        /// </summary>
        public Int32? IndicatorId
        {
            get
            {
                return _indicatorId;
            }
            set
            {
                SetField(ref _indicatorId, value, () => IndicatorId);
            }
        }

        /// <summary>
        /// Neither copy method touches this, so ReadFromTransaction keeps the current selection and
        /// WriteToTransaction never stores it on the record.
        /// </summary>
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

        /// <summary>
        /// Overwrites this object's values with the wrapped record's current ones, one assignment
        /// per mapped property, so any edits not yet written back are lost. Each assignment goes
        /// through the property setter, so SetField runs for every mapped value on each call, not
        /// only for values that changed on the record; whether equal values are skipped is up to
        /// SetField.
        /// </summary>
        public void ReadFromTransaction()
        {
            // Order matches WriteToTransaction; no assignment reads another property of this
            // object, so the order does not change the result.
            Id = _transaction.Id;
            ContinuousNumber = _transaction.ContinuousNumber;
            GrossWeight = _transaction.GrossWeight;
            TareWeight = _transaction.TareWeight;
            NetWeight = _transaction.NetWeight;
            GrossAccum = _transaction.GrossAccum;
            NetAccum = _transaction.NetAccum;
            Unit = _transaction.Unit;
            Count = _transaction.Count;
            PieceWeight = _transaction.PieceWeight;
            TransactionDate = _transaction.TransactionDate;
            Identifier1 = _transaction.Identifier1;
            Identifier2 = _transaction.Identifier2;
            Identifier3 = _transaction.Identifier3;
            Identifier4 = _transaction.Identifier4;
            TotalWeight = _transaction.TotalWeight;
            AverageWeight = _transaction.AverageWeight;
            // Name swap: the record's Scale1Gross, Scale2Gross and Scale3Gross feed GrossScale1,
            // GrossScale2 and GrossScale3.
            GrossScale1 = _transaction.Scale1Gross;
            GrossScale2 = _transaction.Scale2Gross;
            GrossScale3 = _transaction.Scale3Gross;
            Axle01 = _transaction.Axle01;
            Axle02 = _transaction.Axle02;
            Axle03 = _transaction.Axle03;
            Axle04 = _transaction.Axle04;
            Axle05 = _transaction.Axle05;
            Axle06 = _transaction.Axle06;
            Axle07 = _transaction.Axle07;
            Axle08 = _transaction.Axle08;
            Axle09 = _transaction.Axle09;
            Header1 = _transaction.Header1;
            Header2 = _transaction.Header2;
            Header3 = _transaction.Header3;
            Reference1 = _transaction.Reference1;
            Reference2 = _transaction.Reference2;
            Reference3 = _transaction.Reference3;
            BatchCycle = _transaction.BatchCycle;
            BatchWeight = _transaction.BatchWeight;
            Ingredient01 = _transaction.Ingredient01;
            Ingredient02 = _transaction.Ingredient02;
            Ingredient03 = _transaction.Ingredient03;
            Ingredient04 = _transaction.Ingredient04;
            Ingredient05 = _transaction.Ingredient05;
            Ingredient06 = _transaction.Ingredient06;
            Ingredient07 = _transaction.Ingredient07;
            Ingredient08 = _transaction.Ingredient08;
            Ingredient09 = _transaction.Ingredient09;
            Ingredient10 = _transaction.Ingredient10;
            Ingredient11 = _transaction.Ingredient11;
            Ingredient12 = _transaction.Ingredient12;
            Ingredient13 = _transaction.Ingredient13;
            Ingredient14 = _transaction.Ingredient14;
            Ingredient15 = _transaction.Ingredient15;
            Ingredient16 = _transaction.Ingredient16;
            // IsSelected is not among the assigned properties, so a reload leaves the selection as
            // it was.
            IndicatorId = _transaction.IndicatorId;
        }

        /// <summary>
        /// Copies this object's values back onto the same Transaction instance the constructor
        /// received, overwriting every mapped field on it, Id included. Nothing is persisted here;
        /// saving the record is left to the caller. A value cleared to null in the view becomes
        /// null on the record, since no null check stands between the two sides.
        /// </summary>
        public void WriteToTransaction()
        {
            // Written back like any other value, so a changed Id in the view replaces the record's
            // Id.
            _transaction.Id = Id;
            _transaction.ContinuousNumber = ContinuousNumber;
            _transaction.GrossWeight = GrossWeight;
            _transaction.TareWeight = TareWeight;
            _transaction.NetWeight = NetWeight;
            _transaction.GrossAccum = GrossAccum;
            _transaction.NetAccum = NetAccum;
            _transaction.Unit = Unit;
            _transaction.Count = Count;
            _transaction.PieceWeight = PieceWeight;
            _transaction.TransactionDate = TransactionDate;
            _transaction.Identifier1 = Identifier1;
            _transaction.Identifier2 = Identifier2;
            _transaction.Identifier3 = Identifier3;
            _transaction.Identifier4 = Identifier4;
            _transaction.TotalWeight = TotalWeight;
            _transaction.AverageWeight = AverageWeight;
            // Reverse of the name swap in ReadFromTransaction: GrossScale1 to GrossScale3 go into
            // Scale1Gross to Scale3Gross.
            _transaction.Scale1Gross = GrossScale1;
            _transaction.Scale2Gross = GrossScale2;
            _transaction.Scale3Gross = GrossScale3;
            _transaction.Axle01 = Axle01;
            _transaction.Axle02 = Axle02;
            _transaction.Axle03 = Axle03;
            _transaction.Axle04 = Axle04;
            _transaction.Axle05 = Axle05;
            _transaction.Axle06 = Axle06;
            _transaction.Axle07 = Axle07;
            _transaction.Axle08 = Axle08;
            _transaction.Axle09 = Axle09;
            _transaction.Header1 = Header1;
            _transaction.Header2 = Header2;
            _transaction.Header3 = Header3;
            _transaction.Reference1 = Reference1;
            _transaction.Reference2 = Reference2;
            _transaction.Reference3 = Reference3;
            _transaction.BatchCycle = BatchCycle;
            _transaction.BatchWeight = BatchWeight;
            _transaction.Ingredient01 = Ingredient01;
            _transaction.Ingredient02 = Ingredient02;
            _transaction.Ingredient03 = Ingredient03;
            _transaction.Ingredient04 = Ingredient04;
            _transaction.Ingredient05 = Ingredient05;
            _transaction.Ingredient06 = Ingredient06;
            _transaction.Ingredient07 = Ingredient07;
            _transaction.Ingredient08 = Ingredient08;
            _transaction.Ingredient09 = Ingredient09;
            _transaction.Ingredient10 = Ingredient10;
            _transaction.Ingredient11 = Ingredient11;
            _transaction.Ingredient12 = Ingredient12;
            _transaction.Ingredient13 = Ingredient13;
            _transaction.Ingredient14 = Ingredient14;
            _transaction.Ingredient15 = Ingredient15;
            _transaction.Ingredient16 = Ingredient16;
            // Last mapped value; after this the record and this object agree on every mapped
            // property until either side changes.
            _transaction.IndicatorId = IndicatorId;
        }
    }
}
