/*
 * Shows either a transaction table or an identifier table, both loaded through DatabaseController,
 * and picks between them from a two-entry list of strings. It also keeps one show/hide flag for
 * each table column. When the selection changes, SelectedDataType's setter calls
 * UpdateSelectedDataType, which flips the two show flags and calls OnRefreshData; that clears the
 * chosen collection and refills it. Each column flag's setter calls UpdateConfig on a real change,
 * and UpdateConfig copies all 93 flags onto the object from
 * ApplicationController.GetConfiguration. ReadConfig copies them the other way under the
 * _skipUpdateConfig guard. The constructor must create both collections before it first sets
 * SelectedDataType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using Calrelio.Wpf.ViewModels;
using Calrelio.Wpf.Relays;
using Calrelio.Companion.Controllers;
using Calrelio.Companion.Data.Model;
using Calrelio.Companion.Gui.Views.DataModels;
using System.Collections.ObjectModel;

namespace Calrelio.Companion.Gui.Views.Models
{
    /// <summary>
    /// View model for the data tables screen. It keeps two tables and a drop-down that chooses
    /// which one is shown. It also keeps one visibility flag per column, mirrored into the
    /// application configuration.
    /// </summary>
    public class DataTablesViewModel : ViewModel<IDataTablesView>
    {
        #region Private Members

        /// <summary>
        /// True only while ReadConfig copies stored values into the column properties. It stops
        /// their setters from writing back to the configuration.
        /// </summary>
        private bool _skipUpdateConfig;

        /// <summary>
        /// Exactly one of these two is expected to be true; UpdateSelectedDataType always sets them
        /// as a pair.
        /// </summary>
        private bool _showTransactionData;
        /// <summary>
        /// The second half of the pair. OnRefreshData tests the transaction flag first, so if both
        /// flags were true only transactions would load.
        /// </summary>
        private bool _showIdentifierData;

        /// <summary>
        /// Set to true by the show commands; nothing else in this class changes them after
        /// construction.
        /// </summary>
        private bool _isTransactionColumnPickerVisible;
        /// <summary>
        /// Written only through IsIdentifierColumnPickerVisible in this class, never assigned
        /// directly.
        /// </summary>
        private bool _isIdentifierColumnPickerVisible;

        /// <summary>
        /// One flag per transaction-table column. Each has a property below and matching ColTx
        /// entries in UpdateConfig and ReadConfig.
        /// </summary>
        private bool _is_Tx_Cn_Col_Visible;
        /// <summary>
        /// Like every column flag, this starts as false, the C# default. It keeps that value until
        /// ReadConfig copies in the stored setting near the end of the constructor.
        /// </summary>
        private bool _is_Tx_Ii_Col_Visible;
        private bool _is_Tx_Gw_Col_Visible;
        private bool _is_Tx_Tw_Col_Visible;
        private bool _is_Tx_Nw_Col_Visible;
        private bool _is_Tx_Ga_Col_Visible;
        private bool _is_Tx_Na_Col_Visible;
        private bool _is_Tx_Un_Col_Visible;
        private bool _is_Tx_Co_Col_Visible;
        private bool _is_Tx_Dt_Col_Visible;
        private bool _is_Tx_Pw_Col_Visible;

        /// <summary>
        /// I1 to I4 form a numbered run of four flags. Each suffix appears unchanged in the
        /// property name and the configuration key, for example _is_Tx_I3_Col_Visible,
        /// IsTxI3ColVisible and ColTxI3.
        /// </summary>
        private bool _is_Tx_I1_Col_Visible;
        private bool _is_Tx_I2_Col_Visible;
        private bool _is_Tx_I3_Col_Visible;
        private bool _is_Tx_I4_Col_Visible;
        /// <summary>
        /// H1 to H3, a run of three, named in the same way as the other numbered runs.
        /// </summary>
        private bool _is_Tx_H1_Col_Visible;
        private bool _is_Tx_H2_Col_Visible;
        private bool _is_Tx_H3_Col_Visible;
        /// <summary>
        /// R1 to R3, a run of three. The R here is unrelated to the separate RT flag at the end of
        /// the list.
        /// </summary>
        private bool _is_Tx_R1_Col_Visible;
        private bool _is_Tx_R2_Col_Visible;
        private bool _is_Tx_R3_Col_Visible;
        /// <summary>
        /// S1 to S3, a run of three flags.
        /// </summary>
        private bool _is_Tx_S1_Col_Visible;
        private bool _is_Tx_S2_Col_Visible;
        private bool _is_Tx_S3_Col_Visible;
        private bool _is_Tx_To_Col_Visible;
        /// <summary>
        /// A1 to A9, a run of nine. Aw below is a separate flag with its own property and key, not
        /// part of this numbered run.
        /// </summary>
        private bool _is_Tx_A1_Col_Visible;
        private bool _is_Tx_A2_Col_Visible;
        private bool _is_Tx_A3_Col_Visible;
        private bool _is_Tx_A4_Col_Visible;
        private bool _is_Tx_A5_Col_Visible;
        private bool _is_Tx_A6_Col_Visible;
        private bool _is_Tx_A7_Col_Visible;
        private bool _is_Tx_A8_Col_Visible;
        private bool _is_Tx_A9_Col_Visible;
        private bool _is_Tx_Aw_Col_Visible;
        private bool _is_Tx_Bc_Col_Visible;
        private bool _is_Tx_Bw_Col_Visible;
        /// <summary>
        /// N1 to N15, a run of fifteen. The key for N10 is ColTxN10, so two-digit suffixes carry
        /// straight through to the configuration names.
        /// </summary>
        private bool _is_Tx_N1_Col_Visible;
        private bool _is_Tx_N2_Col_Visible;
        private bool _is_Tx_N3_Col_Visible;
        private bool _is_Tx_N4_Col_Visible;
        private bool _is_Tx_N5_Col_Visible;
        private bool _is_Tx_N6_Col_Visible;
        private bool _is_Tx_N7_Col_Visible;
        private bool _is_Tx_N8_Col_Visible;
        private bool _is_Tx_N9_Col_Visible;
        private bool _is_Tx_N10_Col_Visible;
        private bool _is_Tx_N11_Col_Visible;
        private bool _is_Tx_N12_Col_Visible;
        private bool _is_Tx_N13_Col_Visible;
        private bool _is_Tx_N14_Col_Visible;
        private bool _is_Tx_N15_Col_Visible;
        /// <summary>
        /// W1 to W15, also fifteen flags, matching the length of the N run.
        /// </summary>
        private bool _is_Tx_W1_Col_Visible;
        private bool _is_Tx_W2_Col_Visible;
        private bool _is_Tx_W3_Col_Visible;
        private bool _is_Tx_W4_Col_Visible;
        private bool _is_Tx_W5_Col_Visible;
        private bool _is_Tx_W6_Col_Visible;
        private bool _is_Tx_W7_Col_Visible;
        private bool _is_Tx_W8_Col_Visible;
        private bool _is_Tx_W9_Col_Visible;
        private bool _is_Tx_W10_Col_Visible;
        private bool _is_Tx_W11_Col_Visible;
        private bool _is_Tx_W12_Col_Visible;
        private bool _is_Tx_W13_Col_Visible;
        private bool _is_Tx_W14_Col_Visible;
        private bool _is_Tx_W15_Col_Visible;
        /// <summary>
        /// L1 to L16 is the longest run, with sixteen flags, one more than the N and W runs.
        /// </summary>
        private bool _is_Tx_L1_Col_Visible;
        private bool _is_Tx_L2_Col_Visible;
        private bool _is_Tx_L3_Col_Visible;
        private bool _is_Tx_L4_Col_Visible;
        private bool _is_Tx_L5_Col_Visible;
        private bool _is_Tx_L6_Col_Visible;
        private bool _is_Tx_L7_Col_Visible;
        private bool _is_Tx_L8_Col_Visible;
        private bool _is_Tx_L9_Col_Visible;
        private bool _is_Tx_L10_Col_Visible;
        private bool _is_Tx_L11_Col_Visible;
        private bool _is_Tx_L12_Col_Visible;
        private bool _is_Tx_L13_Col_Visible;
        private bool _is_Tx_L14_Col_Visible;
        private bool _is_Tx_L15_Col_Visible;
        private bool _is_Tx_L16_Col_Visible;
        /// <summary>
        /// The last transaction flag. Its suffix is written in capitals, RT, in the field, the
        /// property IsTxRTColVisible and the key ColTxRT alike.
        /// </summary>
        private bool _is_Tx_RT_Col_Visible;

        /// <summary>
        /// One flag per identifier-table column, mapped to the ColId entries in UpdateConfig and
        /// ReadConfig.
        /// </summary>
        private bool _is_Id_Ii_Col_Visible;
        /// <summary>
        /// There are nine identifier flags in all, counted with the one above. Each backs an
        /// IsId…ColVisible property and a ColId key with the same suffix.
        /// </summary>
        private bool _is_Id_Tw_Col_Visible;
        private bool _is_Id_Aw_Col_Visible;
        private bool _is_Id_Al_Col_Visible;
        private bool _is_Id_Ri_Col_Visible;
        private bool _is_Id_Fc_Col_Visible;
        private bool _is_Id_Sc_Col_Visible;
        private bool _is_Id_Tr_Col_Visible;
        private bool _is_Id_Cc_Col_Visible;

        /// <summary>
        /// Never null after the constructor's first statement, unless the TransactionData property
        /// is later set to null from outside.
        /// </summary>
        private ObservableCollection<TransactionViewModel> _transactionData;
        /// <summary>
        /// Created in the constructor before anything reads it. RetrieveIdentifiers calls Count and
        /// Clear on it without a null check.
        /// </summary>
        private ObservableCollection<IdentifierViewModel> _identifierData;

        /// <summary>
        /// Holds the drop-down entries; UpdateSelectedDataType compares against this exact text.
        /// </summary>
        private ObservableCollection<string> _dataTypes;
        /// <summary>
        /// Starts null, so the constructor's first assignment of DataTypes[0] counts as a change
        /// and runs UpdateSelectedDataType.
        /// </summary>
        private string _selectedDataType;
        /// <summary>
        /// The row the view reports as current. It is separate from each row's IsSelected flag,
        /// which the Can methods count.
        /// </summary>
        private IdentifierViewModel _selectedIdentifier;

        #endregion

        #region Constructors

        /// <summary>
        /// The order inside matters: collections first, then the drop-down entries and their
        /// selection, then ReadConfig, then a final refresh.
        /// </summary>
        public DataTablesViewModel() : base(false, false)
        {
            // Both collections must exist before SelectedDataType is assigned below. That
            // assignment already runs UpdateSelectedDataType and OnRefreshData, whose retrieve
            // methods call Count and Clear on these fields.
            TransactionData = new ObservableCollection<TransactionViewModel>();
            // With the first entry selected only RetrieveTransactions runs during construction.
            // This collection still has to exist before any later switch to identifiers reaches
            // RetrieveIdentifiers.
            IdentifierData = new ObservableCollection<IdentifierViewModel>();

            // The entry order decides the default table, since index 0 is selected below.
            DataTypes = new ObservableCollection<string>();
            // UpdateSelectedDataType compares against this exact text. Any other value takes the
            // identifier branch.
            DataTypes.Add("Transactions");
            // This text is never compared anywhere. Choosing it works only because it differs from
            // "Transactions", so it can be reworded freely.
            DataTypes.Add("Identifiers");
            // Changing from null to the first entry counts as a change, so this line already loads
            // the transaction table. The refresh at the end of the constructor loads it again
            // after the column settings are read.
            SelectedDataType = DataTypes[0];

            // UpdateSelectedDataType has already set this pair to these same values, so these two
            // lines leave the flags as they are.
            ShowTransactionData = true;
            ShowIdentifierData = false;

            // Column pickers start hidden on every new instance. Their open state is neither read
            // from nor written to the configuration.
            IsTransactionColumnPickerVisible = false;
            IsIdentifierColumnPickerVisible = false;

            // Read Configuration
            ReadConfig();

            // Loads whichever table the flags above select; with the defaults set here that is the
            // transaction table.
            OnRefreshData(null);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Read through its backing field by OnRefreshData. UpdateSelectedDataType keeps it the
        /// opposite of ShowIdentifierData.
        /// </summary>
        public bool ShowTransactionData
        {
            get { return _showTransactionData; }
            // Setting this only stores the value and does no reload. Assigning it from outside,
            // without going through SelectedDataType, changes which table the next refresh fills.
            set { SetField(ref _showTransactionData, value, () => ShowTransactionData); }
        }

        public bool ShowIdentifierData
        {
            get { return _showIdentifierData; }
            // If both this flag and ShowTransactionData are set to false from outside, later
            // refreshes load nothing.
            set { SetField(ref _showIdentifierData, value, () => ShowIdentifierData); }
        }

        public bool IsTransactionColumnPickerVisible
        {
            get { return _isTransactionColumnPickerVisible; }
            // Within this class the value only ever goes from false to true after construction.
            set { SetField(ref _isTransactionColumnPickerVisible, value, () => IsTransactionColumnPickerVisible); }
        }

        public bool IsIdentifierColumnPickerVisible
        {
            get { return _isIdentifierColumnPickerVisible; }
            // Changed only by OnShowIdentifierColumnPicker after construction, the same as the
            // transaction picker flag.
            set { SetField(ref _isIdentifierColumnPickerVisible, value, () => IsIdentifierColumnPickerVisible); }
        }

        /// <summary>
        /// This pattern is shared by every column property below. The configuration is updated only
        /// when SetField reports a change, so assigning the same value writes nothing.
        /// </summary>
        public bool IsTxCnColVisible
        {
            get { return _is_Tx_Cn_Col_Visible; }
            set
            {
                // SetField still runs while ReadConfig is loading values. Only the body of
                // UpdateConfig is skipped, through its early return on _skipUpdateConfig.
                if (SetField(ref _is_Tx_Cn_Col_Visible, value, () => IsTxCnColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Stored as ColTxIi by UpdateConfig and restored from ColTxIi by ReadConfig. The
        /// identifier table has its own Ii column, IsIdIiColVisible, with a separate key.
        /// </summary>
        public bool IsTxIiColVisible
        {
            get { return _is_Tx_Ii_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Ii_Col_Visible, value, () => IsTxIiColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Example: ReadConfig assigns true from ColTxGw while the field is false. SetField reports
        /// a change, the setter calls UpdateConfig, and UpdateConfig returns at once because the
        /// guard is set. If the user later unticks the column, the change is copied with ColTxGw
        /// now false.
        /// </summary>
        public bool IsTxGwColVisible
        {
            get { return _is_Tx_Gw_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Gw_Col_Visible, value, () => IsTxGwColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Stored under ColTxTw. The identifier table has a Tw column too, IsIdTwColVisible, and
        /// the two are independent.
        /// </summary>
        public bool IsTxTwColVisible
        {
            get { return _is_Tx_Tw_Col_Visible; }
            set
            {
                if(SetField(ref _is_Tx_Tw_Col_Visible, value, () => IsTxTwColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxNw in both UpdateConfig and ReadConfig.
        /// </summary>
        public bool IsTxNwColVisible
        {
            get { return _is_Tx_Nw_Col_Visible; }
            set
            {
                if(SetField(ref _is_Tx_Nw_Col_Visible, value, () => IsTxNwColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxGa in both UpdateConfig and ReadConfig.
        /// </summary>
        public bool IsTxGaColVisible
        {
            get { return _is_Tx_Ga_Col_Visible; }
            set
            {
                if(SetField(ref _is_Tx_Ga_Col_Visible, value, () => IsTxGaColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxNa in both UpdateConfig and ReadConfig.
        /// </summary>
        public bool IsTxNaColVisible
        {
            get { return _is_Tx_Na_Col_Visible; }
            set
            {
                if(SetField(ref _is_Tx_Na_Col_Visible, value, () => IsTxNaColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxUn in both UpdateConfig and ReadConfig.
        /// </summary>
        public bool IsTxUnColVisible
        {
            get { return _is_Tx_Un_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Un_Col_Visible, value, () => IsTxUnColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxCo in both UpdateConfig and ReadConfig.
        /// </summary>
        public bool IsTxCoColVisible
        {
            get { return _is_Tx_Co_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Co_Col_Visible, value, () => IsTxCoColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxDt. UpdateConfig and ReadConfig handle it just after Pw, the reverse of the
        /// declaration order here.
        /// </summary>
        public bool IsTxDtColVisible
        {
            get { return _is_Tx_Dt_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Dt_Col_Visible, value, () => IsTxDtColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Declared after Dt here but assigned before it in UpdateConfig and ReadConfig. The
        /// property names, not the order, tie each flag to its key.
        /// </summary>
        public bool IsTxPwColVisible
        {
            get { return _is_Tx_Pw_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Pw_Col_Visible, value, () => IsTxPwColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxI1ColVisible
        {
            get { return _is_Tx_I1_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_I1_Col_Visible, value, () => IsTxI1ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxI2ColVisible
        {
            get { return _is_Tx_I2_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_I2_Col_Visible, value, () => IsTxI2ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxI3ColVisible
        {
            get { return _is_Tx_I3_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_I3_Col_Visible, value, () => IsTxI3ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxI4ColVisible
        {
            get { return _is_Tx_I4_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_I4_Col_Visible, value, () => IsTxI4ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// H1 to H3 follow the same setter pattern and pair with ColTxH1 to ColTxH3.
        /// </summary>
        public bool IsTxH1ColVisible
        {
            get { return _is_Tx_H1_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_H1_Col_Visible, value, () => IsTxH1ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxH2ColVisible
        {
            get { return _is_Tx_H2_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_H2_Col_Visible, value, () => IsTxH2ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxH3ColVisible
        {
            get { return _is_Tx_H3_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_H3_Col_Visible, value, () => IsTxH3ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// R1 to R3 pair with ColTxR1 to ColTxR3.
        /// </summary>
        public bool IsTxR1ColVisible
        {
            get { return _is_Tx_R1_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_R1_Col_Visible, value, () => IsTxR1ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxR2ColVisible
        {
            get { return _is_Tx_R2_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_R2_Col_Visible, value, () => IsTxR2ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxR3ColVisible
        {
            get { return _is_Tx_R3_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_R3_Col_Visible, value, () => IsTxR3ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// S1 to S3 pair with ColTxS1 to ColTxS3.
        /// </summary>
        public bool IsTxS1ColVisible
        {
            get { return _is_Tx_S1_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_S1_Col_Visible, value, () => IsTxS1ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxS2ColVisible
        {
            get { return _is_Tx_S2_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_S2_Col_Visible, value, () => IsTxS2ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxS3ColVisible
        {
            get { return _is_Tx_S3_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_S3_Col_Visible, value, () => IsTxS3ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// A single flag between the S and A runs. It maps to ColTxTo.
        /// </summary>
        public bool IsTxToColVisible
        {
            get { return _is_Tx_To_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_To_Col_Visible, value, () => IsTxToColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// A1 to A9 pair with ColTxA1 to ColTxA9. Aw, Bc and Bw after them are separate single
        /// flags.
        /// </summary>
        public bool IsTxA1ColVisible
        {
            get { return _is_Tx_A1_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A1_Col_Visible, value, () => IsTxA1ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxA2ColVisible
        {
            get { return _is_Tx_A2_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A2_Col_Visible, value, () => IsTxA2ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxA3ColVisible
        {
            get { return _is_Tx_A3_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A3_Col_Visible, value, () => IsTxA3ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxA4ColVisible
        {
            get { return _is_Tx_A4_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A4_Col_Visible, value, () => IsTxA4ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxA5ColVisible
        {
            get { return _is_Tx_A5_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A5_Col_Visible, value, () => IsTxA5ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxA6ColVisible
        {
            get { return _is_Tx_A6_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A6_Col_Visible, value, () => IsTxA6ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxA7ColVisible
        {
            get { return _is_Tx_A7_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A7_Col_Visible, value, () => IsTxA7ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxA8ColVisible
        {
            get { return _is_Tx_A8_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A8_Col_Visible, value, () => IsTxA8ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxA9ColVisible
        {
            get { return _is_Tx_A9_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_A9_Col_Visible, value, () => IsTxA9ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxAw. It is a distinct column from IsIdAwColVisible on the identifier table.
        /// </summary>
        public bool IsTxAwColVisible
        {
            get { return _is_Tx_Aw_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Aw_Col_Visible, value, () => IsTxAwColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxBc in both UpdateConfig and ReadConfig.
        /// </summary>
        public bool IsTxBcColVisible
        {
            get { return _is_Tx_Bc_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Bc_Col_Visible, value, () => IsTxBcColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColTxBw in both UpdateConfig and ReadConfig.
        /// </summary>
        public bool IsTxBwColVisible
        {
            get { return _is_Tx_Bw_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_Bw_Col_Visible, value, () => IsTxBwColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// N1 to N15 pair with ColTxN1 to ColTxN15. Each of the fifteen needs its own line in
        /// UpdateConfig and in ReadConfig.
        /// </summary>
        public bool IsTxN1ColVisible
        {
            get { return _is_Tx_N1_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N1_Col_Visible, value, () => IsTxN1ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN2ColVisible
        {
            get { return _is_Tx_N2_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N2_Col_Visible, value, () => IsTxN2ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN3ColVisible
        {
            get { return _is_Tx_N3_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N3_Col_Visible, value, () => IsTxN3ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN4ColVisible
        {
            get { return _is_Tx_N4_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N4_Col_Visible, value, () => IsTxN4ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN5ColVisible
        {
            get { return _is_Tx_N5_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N5_Col_Visible, value, () => IsTxN5ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN6ColVisible
        {
            get { return _is_Tx_N6_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N6_Col_Visible, value, () => IsTxN6ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN7ColVisible
        {
            get { return _is_Tx_N7_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N7_Col_Visible, value, () => IsTxN7ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN8ColVisible
        {
            get { return _is_Tx_N8_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N8_Col_Visible, value, () => IsTxN8ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN9ColVisible
        {
            get { return _is_Tx_N9_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N9_Col_Visible, value, () => IsTxN9ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN10ColVisible
        {
            get { return _is_Tx_N10_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N10_Col_Visible, value, () => IsTxN10ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN11ColVisible
        {
            get { return _is_Tx_N11_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N11_Col_Visible, value, () => IsTxN11ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN12ColVisible
        {
            get { return _is_Tx_N12_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N12_Col_Visible, value, () => IsTxN12ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN13ColVisible
        {
            get { return _is_Tx_N13_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N13_Col_Visible, value, () => IsTxN13ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN14ColVisible
        {
            get { return _is_Tx_N14_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N14_Col_Visible, value, () => IsTxN14ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxN15ColVisible
        {
            get { return _is_Tx_N15_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_N15_Col_Visible, value, () => IsTxN15ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// W1 to W15 pair with ColTxW1 to ColTxW15, fifteen flags like the N run.
        /// </summary>
        public bool IsTxW1ColVisible
        {
            get { return _is_Tx_W1_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W1_Col_Visible, value, () => IsTxW1ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW2ColVisible
        {
            get { return _is_Tx_W2_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W2_Col_Visible, value, () => IsTxW2ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW3ColVisible
        {
            get { return _is_Tx_W3_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W3_Col_Visible, value, () => IsTxW3ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW4ColVisible
        {
            get { return _is_Tx_W4_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W4_Col_Visible, value, () => IsTxW4ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW5ColVisible
        {
            get { return _is_Tx_W5_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W5_Col_Visible, value, () => IsTxW5ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW6ColVisible
        {
            get { return _is_Tx_W6_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W6_Col_Visible, value, () => IsTxW6ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW7ColVisible
        {
            get { return _is_Tx_W7_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W7_Col_Visible, value, () => IsTxW7ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW8ColVisible
        {
            get { return _is_Tx_W8_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W8_Col_Visible, value, () => IsTxW8ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW9ColVisible
        {
            get { return _is_Tx_W9_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W9_Col_Visible, value, () => IsTxW9ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW10ColVisible
        {
            get { return _is_Tx_W10_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W10_Col_Visible, value, () => IsTxW10ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW11ColVisible
        {
            get { return _is_Tx_W11_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W11_Col_Visible, value, () => IsTxW11ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW12ColVisible
        {
            get { return _is_Tx_W12_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W12_Col_Visible, value, () => IsTxW12ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW13ColVisible
        {
            get { return _is_Tx_W13_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W13_Col_Visible, value, () => IsTxW13ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW14ColVisible
        {
            get { return _is_Tx_W14_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W14_Col_Visible, value, () => IsTxW14ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxW15ColVisible
        {
            get { return _is_Tx_W15_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_W15_Col_Visible, value, () => IsTxW15ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// L1 to L16 pair with ColTxL1 to ColTxL16. This run has sixteen entries, one more than N
        /// and W.
        /// </summary>
        public bool IsTxL1ColVisible
        {
            get { return _is_Tx_L1_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L1_Col_Visible, value, () => IsTxL1ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL2ColVisible
        {
            get { return _is_Tx_L2_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L2_Col_Visible, value, () => IsTxL2ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL3ColVisible
        {
            get { return _is_Tx_L3_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L3_Col_Visible, value, () => IsTxL3ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL4ColVisible
        {
            get { return _is_Tx_L4_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L4_Col_Visible, value, () => IsTxL4ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL5ColVisible
        {
            get { return _is_Tx_L5_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L5_Col_Visible, value, () => IsTxL5ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL6ColVisible
        {
            get { return _is_Tx_L6_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L6_Col_Visible, value, () => IsTxL6ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL7ColVisible
        {
            get { return _is_Tx_L7_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L7_Col_Visible, value, () => IsTxL7ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL8ColVisible
        {
            get { return _is_Tx_L8_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L8_Col_Visible, value, () => IsTxL8ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL9ColVisible
        {
            get { return _is_Tx_L9_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L9_Col_Visible, value, () => IsTxL9ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL10ColVisible
        {
            get { return _is_Tx_L10_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L10_Col_Visible, value, () => IsTxL10ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL11ColVisible
        {
            get { return _is_Tx_L11_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L11_Col_Visible, value, () => IsTxL11ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL12ColVisible
        {
            get { return _is_Tx_L12_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L12_Col_Visible, value, () => IsTxL12ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL13ColVisible
        {
            get { return _is_Tx_L13_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L13_Col_Visible, value, () => IsTxL13ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL14ColVisible
        {
            get { return _is_Tx_L14_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L14_Col_Visible, value, () => IsTxL14ColVisible))
                    UpdateConfig();
            }
        }

        public bool IsTxL15ColVisible
        {
            get { return _is_Tx_L15_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L15_Col_Visible, value, () => IsTxL15ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// The extra sixteenth L flag. It is listed in both UpdateConfig and ReadConfig like the
        /// others, so it is stored and restored.
        /// </summary>
        public bool IsTxL16ColVisible
        {
            get { return _is_Tx_L16_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_L16_Col_Visible, value, () => IsTxL16ColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Last transaction column property. It maps to ColTxRT with the capitalised suffix
        /// unchanged.
        /// </summary>
        public bool IsTxRTColVisible
        {
            get { return _is_Tx_RT_Col_Visible; }
            set
            {
                if (SetField(ref _is_Tx_RT_Col_Visible, value, () => IsTxRTColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// First identifier column. Maps to ColIdIi and is independent of IsTxIiColVisible on the
        /// transaction table.
        /// </summary>
        public bool IsIdIiColVisible
        {
            get { return _is_Id_Ii_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Ii_Col_Visible, value, () => IsIdIiColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColIdTw.
        /// </summary>
        public bool IsIdTwColVisible
        {
            get { return _is_Id_Tw_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Tw_Col_Visible, value, () => IsIdTwColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColIdAw.
        /// </summary>
        public bool IsIdAwColVisible
        {
            get { return _is_Id_Aw_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Aw_Col_Visible, value, () => IsIdAwColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColIdAl.
        /// </summary>
        public bool IsIdAlColVisible
        {
            get { return _is_Id_Al_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Al_Col_Visible, value, () => IsIdAlColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColIdRi.
        /// </summary>
        public bool IsIdRiColVisible
        {
            get { return _is_Id_Ri_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Ri_Col_Visible, value, () => IsIdRiColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColIdFc.
        /// </summary>
        public bool IsIdFcColVisible
        {
            get { return _is_Id_Fc_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Fc_Col_Visible, value, () => IsIdFcColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColIdSc.
        /// </summary>
        public bool IsIdScColVisible
        {
            get { return _is_Id_Sc_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Sc_Col_Visible, value, () => IsIdScColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Maps to ColIdTr.
        /// </summary>
        public bool IsIdTrColVisible
        {
            get { return _is_Id_Tr_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Tr_Col_Visible, value, () => IsIdTrColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// Last of the nine identifier flags. It maps to ColIdCc, and ReadConfig restores it just
        /// before clearing the guard.
        /// </summary>
        public bool IsIdCcColVisible
        {
            get { return _is_Id_Cc_Col_Visible; }
            set
            {
                if (SetField(ref _is_Id_Cc_Col_Visible, value, () => IsIdCcColVisible))
                    UpdateConfig();
            }
        }

        /// <summary>
        /// The retrieve methods refill the existing instance through the backing field. Assigning a
        /// new collection here replaces what the view is bound to, and later refreshes then fill
        /// the new instance.
        /// </summary>
        public ObservableCollection<TransactionViewModel> TransactionData
        {
            get => _transactionData;
            // The next transaction refresh needs a non-null value here, because
            // RetrieveTransactions reads Count on the field without a check.
            set => SetField(ref _transactionData, value, () => TransactionData);
        }

        public ObservableCollection<IdentifierViewModel> IdentifierData
        {
            get => _identifierData;
            // The same rule applies for identifiers: RetrieveIdentifiers reads Count on the
            // backing field without a null check.
            set => SetField(ref _identifierData, value, () => IdentifierData);
        }

        public ObservableCollection<string> DataTypes
        {
            get { return _dataTypes; }
            // SelectedDataType is not re-checked when this collection is replaced, so the current
            // selection keeps its old text.
            set { SetField(ref _dataTypes, value, () => DataTypes); }
        }

        /// <summary>
        /// Expected to hold one of the DataTypes entries. Only an actual change triggers
        /// UpdateSelectedDataType, which swaps the visible table and reloads it from the database.
        /// </summary>
        public string SelectedDataType
        {
            get => _selectedDataType;
            set
            {
                // Example: choosing "Identifiers" after "Transactions" makes SetField report a
                // change, and UpdateSelectedDataType clears IdentifierData and refills it from
                // DatabaseController.GetIds. Choosing "Transactions" again reloads the transaction
                // rows from scratch.
                if (SetField(ref _selectedDataType, value, () => SelectedDataType))
                    UpdateSelectedDataType();
            }
        }

        /// <summary>
        /// Only stores the value and raises change notification; the commands re-check it through
        /// their Can methods.
        /// </summary>
        public IdentifierViewModel SelectedIdentifier
        {
            get => _selectedIdentifier;
            set
            {
                // The setter calls no other method. Edit and delete read this value only when
                // their handlers run.
                SetField(ref _selectedIdentifier, value, () => SelectedIdentifier);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each command is looked up through _cmds by its property. The three that pass a second
        /// delegate are enabled only while that Can method returns true.
        /// </summary>
        public ICommand RefreshData { get { return _cmds.GetCommand(() => RefreshData, OnRefreshData); } }
        /// <summary>
        /// OnShowTransactionColumnPicker ignores its parameter, as every handler in this class
        /// does.
        /// </summary>
        public ICommand ShowTransactionColumnPicker { get { return _cmds.GetCommand(() => ShowTransactionColumnPicker, OnShowTransactionColumnPicker); } }
        public ICommand ShowIdentifierColumnPicker { get { return _cmds.GetCommand(() => ShowIdentifierColumnPicker, OnShowIdentifierColumnPicker); } }
        /// <summary>
        /// Gated by CanEditIdentifier, which counts checked rows in IdentifierData every time it is
        /// queried.
        /// </summary>
        public ICommand EditIdentifier { get { return _cmds.GetCommand(() => EditIdentifier, OnEditIdentifier, CanEditIdentifier); } }
        /// <summary>
        /// Passes no Can delegate. OnAddIdentifier does not depend on SelectedIdentifier or on any
        /// checked rows.
        /// </summary>
        public ICommand AddIdentifier { get { return _cmds.GetCommand(() => AddIdentifier, OnAddIdentifier); } }
        /// <summary>
        /// Uses CanDeleteIdentifier, a separate method with the same rule as CanEditIdentifier.
        /// </summary>
        public ICommand DeleteIdentifier { get { return _cmds.GetCommand(() => DeleteIdentifier, OnDeleteIdentifier, CanDeleteIdentifier); } }
        /// <summary>
        /// Gated by CanDeleteTransaction, which needs at least one checked row instead of exactly
        /// one.
        /// </summary>
        public ICommand DeleteTransaction { get { return _cmds.GetCommand(() => DeleteTransaction, OnDeleteTransaction, CanDeleteTransaction); } }

        #endregion

        #region Private Methods

        /// <summary>
        /// Switches both show flags as a pair and reloads, so changing the drop-down always fetches
        /// fresh rows.
        /// </summary>
        private void UpdateSelectedDataType()
        {
            // The comparison is against the literal text added to DataTypes in the constructor. If
            // one is renamed without the other, every selection, null included, falls into the
            // identifier branch.
            if (SelectedDataType == "Transactions")
            {
                // Example: with "Transactions" selected this branch runs, and the refresh below
                // then calls RetrieveTransactions.
                ShowTransactionData = true;
                ShowIdentifierData = false;
            }
            else
            {
                ShowTransactionData = false;
                // Example: with "Identifiers" selected, the transaction flag goes false and this
                // one true, so the refresh below calls RetrieveIdentifiers.
                ShowIdentifierData = true;
            }

            // Only the newly shown table is read from the database. The hidden table's collection
            // keeps whatever rows it last held.
            OnRefreshData(null);
        }

        /// <summary>
        /// Also the handler for the RefreshData command. Its parameter is ignored, which is why
        /// internal callers pass null.
        /// </summary>
        private void OnRefreshData(object obj)
        {
            // This reads the backing fields, so it depends on UpdateSelectedDataType having set
            // them first. If both are false, nothing is loaded and the tables keep their current
            // rows.
            if (_showTransactionData)
                RetrieveTransactions();
            else if (_showIdentifierData)
                RetrieveIdentifiers();
        }

        /// <summary>
        /// After construction, this class only ever sets the picker flag to true.
        /// </summary>
        private void OnShowTransactionColumnPicker(object obj)
        {
            // Only this flag changes here. No refresh and no configuration write take place.
            IsTransactionColumnPickerVisible = true;
        }

        /// <summary>
        /// After construction, this class only ever sets the picker flag to true.
        /// </summary>
        private void OnShowIdentifierColumnPicker(object obj)
        {
            // Only this flag changes here. No refresh and no configuration write take place.
            IsIdentifierColumnPickerVisible = true;
        }
        
        /// <summary>
        /// Enabled only when SelectedIdentifier is set and exactly one row in IdentifierData has
        /// IsSelected. These are separate states: with zero or several checked rows the command
        /// stays disabled even when SelectedIdentifier is set. The check does not test that the
        /// checked row is SelectedIdentifier itself. It walks all rows each time it is queried.
        /// </summary>
        private bool CanEditIdentifier(object obj)
        {
            // Checked first, so the count below is skipped when nothing is current.
            if (SelectedIdentifier == null)
                return false;

            var selectedIdentifiers = 0;
            // IdentifierData must be non-null here. The constructor ensures that unless the
            // property is later set to null.
            foreach (var id in IdentifierData)
            {
                if (id.IsSelected)
                    selectedIdentifiers++;
            }

            // Example: three rows with two checked give a count of 2, so the method returns false
            // even with SelectedIdentifier set. Unchecking one brings the count to 1 and it
            // returns true.
            if (selectedIdentifiers == 1)
                return true;

            return false;
        }

        /// <summary>
        /// No DatabaseController call appears in this method. Any storing of the edit is left to
        /// WriteToIdentifier.
        /// </summary>
        private void OnEditIdentifier(object obj)
        {
            // The dialog receives the existing row view model itself, so its edits land directly
            // on SelectedIdentifier.
            var editIdentifierVM = new IdentifierEditViewModel
            {
                Identifier = SelectedIdentifier
            };

            // SelectedIdentifier is read again after ShowView returns, so the commit or revert
            // goes to whatever row the property holds at that point.
            var result = editIdentifierVM.ShowView();

            // ShowView returns a nullable bool, and only an explicit true commits through
            // WriteToIdentifier. False or null both call ReadFromIdentifier, so the row drops any
            // edits the dialog made.
            if (result.HasValue && result.Value)
                SelectedIdentifier.WriteToIdentifier();
            else
                SelectedIdentifier.ReadFromIdentifier();
        }

        /// <summary>
        /// Unlike edit, the dialog is created without an Identifier assigned. The new row is taken
        /// from editIdentifierVM.Identifier after it closes.
        /// </summary>
        private void OnAddIdentifier(object obj)
        {
            var editIdentifierVM = new IdentifierEditViewModel();
            // The same nullable result check as in OnEditIdentifier decides whether anything is
            // added.
            var result = editIdentifierVM.ShowView();

            // Same rule as editing: a null result counts as cancel, and nothing is added.
            if (result.HasValue && result.Value)
            {
                // The row is added to the table before WriteToIdentifier runs, so it is already
                // visible if that call throws.
                IdentifierData.Add(editIdentifierVM.Identifier);
                // Runs on the same instance that was just added to the table, so the row shown and
                // the row written are one object.
                editIdentifierVM.Identifier.WriteToIdentifier();
            }
        }

        /// <summary>
        /// Same rule as CanEditIdentifier: SelectedIdentifier must be set and exactly one row must
        /// be checked.
        /// </summary>
        private bool CanDeleteIdentifier(object obj)
        {
            // Without a current identifier the delete stays disabled, whatever rows are checked.
            if (SelectedIdentifier == null)
                return false;

            var selectedIdentifiers = 0;
            foreach (var id in IdentifierData)
            {
                if (id.IsSelected)
                    selectedIdentifiers++;
            }

            // Example: SelectedIdentifier set and one row checked gives a count of 1 and returns
            // true. Zero checked gives 0 and returns false.
            if (selectedIdentifiers == 1)
                return true;

            return false;
        }

        /// <summary>
        /// Deletes by SelectedIdentifier.Id, not by the checked row that CanDeleteIdentifier
        /// counted. When the two differ, the row removed is the current one.
        /// </summary>
        private void OnDeleteIdentifier(object obj)
        {
            // Checked again here because the handler does not rely on CanDeleteIdentifier having
            // been evaluated.
            if (SelectedIdentifier != null)
            {
                // Deletion happens only on an explicit Yes; No leaves both the database and the
                // list untouched.
                if (MessageBox.Show("Are you sure you want to delete identifier " + SelectedIdentifier.Id + " ?", 
                    "Confirm Identifier Removal", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    // The database removal runs before the list removal, so if RemoveId throws,
                    // the row stays visible. Remove only takes the row out if SelectedIdentifier
                    // still references an item of IdentifierData; otherwise it returns false and
                    // changes nothing.
                    DatabaseController.RemoveId(SelectedIdentifier.Id);
                    IdentifierData.Remove(SelectedIdentifier);
                }
            }
        }

        /// <summary>
        /// Enabled as soon as at least one transaction row is checked. Unlike identifiers, several
        /// transactions may be deleted at once.
        /// </summary>
        private bool CanDeleteTransaction(object obj)
        {
            // No check of SelectedIdentifier or any current row. Only the IsSelected flags of
            // transaction rows count.
            var selectedTransactions = 0;
            foreach (var trans in TransactionData)
            {
                if (trans.IsSelected)
                    selectedTransactions++;
            }

            // Example: five rows with two checked end the loop at 2, and the method returns true.
            // With none checked it returns false.
            if (selectedTransactions > 0)
                return true;

            return false;
        }

        /// <summary>
        /// The checked rows are gathered into a separate list first. Removing items from an
        /// ObservableCollection while a foreach is enumerating it throws InvalidOperationException.
        /// </summary>
        private void OnDeleteTransaction(object obj)
        {
            // Example: rows A, B and C with A and C checked give a list of A and C. After Yes, A
            // is removed from the database and the table, then C, which leaves B.
            List<TransactionViewModel> transactionsToDelete = new List<TransactionViewModel>();
            foreach (var trans in TransactionData)
            {
                if (trans.IsSelected)
                    transactionsToDelete.Add(trans);
            }

            // Skips the dialog entirely when no row is checked.
            if (transactionsToDelete.Count > 0)
            {
                // A single confirmation covers every checked row.
                if (MessageBox.Show("Are you sure you want to delete the selected transactions?",
                    "Confirm Transaction Removal", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                {
                    // There is one database call per row, each followed by removal from the table.
                    // If a call throws partway, the rows already handled are gone from both, and
                    // the rest stay listed.
                    foreach (var trans in transactionsToDelete)
                    {
                        // Uses each row's Id. The same object gathered above is then removed from
                        // TransactionData.
                        DatabaseController.RemoveTransaction(trans.Id);
                        TransactionData.Remove(trans);
                    }
                }
            }
        }

        /// <summary>
        /// Called only from OnRefreshData in this class. It changes the contents of the bound
        /// collection and never replaces it.
        /// </summary>
        private void RetrieveTransactions()
        {
            // Cleared before fetching, so a null or empty result leaves an empty table instead of
            // stale rows. The field is used directly and must already be non-null, which the
            // constructor ensures.
            if (_transactionData.Count > 0)
                _transactionData.Clear();

            // The returned records are each wrapped by the TransactionViewModel constructor below.
            // No filtering or sorting happens here.
            var transactions = DatabaseController.GetTransactions();
            // The Count() check only gives an early exit; for an empty result the loop below would
            // add nothing anyway.
            if (transactions == null || transactions.Count() == 0)
                return;

            // Each record gets a new TransactionViewModel, so any IsSelected state from before the
            // refresh is lost.
            foreach (var transaction in transactions)
                _transactionData.Add(new TransactionViewModel(transaction));
        }

        /// <summary>
        /// Called only from OnRefreshData, and only when the identifier flag is set and the
        /// transaction flag is not.
        /// </summary>
        private void RetrieveIdentifiers()
        {
            // Same pattern as RetrieveTransactions, applied to the identifier table.
            if (_identifierData.Count > 0)
                _identifierData.Clear();

            // A null result is handled the same as an empty one: the table stays empty.
            var identifiers = DatabaseController.GetIds();
            if (identifiers == null || identifiers.Count() == 0)
                return;

            // Each row is a new IdentifierViewModel, and this class does not reset
            // SelectedIdentifier when the rows are rebuilt.
            foreach (var identifier in identifiers)
                _identifierData.Add(new IdentifierViewModel(identifier));
        }

        /// <summary>
        /// Called from every column setter after SetField reports a change. It does nothing while
        /// ReadConfig runs.
        /// </summary>
        private void UpdateConfig()
        {
            // This is set only while ReadConfig is loading stored values; the reason is explained
            // there.
            if (_skipUpdateConfig)
                return;

            // Copies every column flag, not only the one that changed, so a single toggle rewrites
            // all entries. This method only assigns properties on the returned object and makes no
            // save call of its own.
            var appConfig = ApplicationController.GetConfiguration();
            // Each property maps to the configuration field with the same suffix. A new column
            // needs a field, a property whose setter calls UpdateConfig, a line here and a
            // matching line in ReadConfig. Without the line here the column is never stored, and
            // without the one in ReadConfig it is never restored. The order of the assignments has
            // no effect.
            appConfig.ColTxCn = IsTxCnColVisible;
            appConfig.ColTxIi = IsTxIiColVisible;
            appConfig.ColTxGw = IsTxGwColVisible;
            appConfig.ColTxTw = IsTxTwColVisible;
            appConfig.ColTxNw = IsTxNwColVisible;
            appConfig.ColTxGa = IsTxGaColVisible;
            appConfig.ColTxNa = IsTxNaColVisible;
            appConfig.ColTxUn = IsTxUnColVisible;
            appConfig.ColTxCo = IsTxCoColVisible;
            appConfig.ColTxPw = IsTxPwColVisible;
            appConfig.ColTxDt = IsTxDtColVisible;
            appConfig.ColTxI1 = IsTxI1ColVisible;
            appConfig.ColTxI2 = IsTxI2ColVisible;
            appConfig.ColTxI3 = IsTxI3ColVisible;
            appConfig.ColTxI4 = IsTxI4ColVisible;
            appConfig.ColTxH1 = IsTxH1ColVisible;
            appConfig.ColTxH2 = IsTxH2ColVisible;
            appConfig.ColTxH3 = IsTxH3ColVisible;
            appConfig.ColTxR1 = IsTxR1ColVisible;
            appConfig.ColTxR2 = IsTxR2ColVisible;
            appConfig.ColTxR3 = IsTxR3ColVisible;
            appConfig.ColTxS1 = IsTxS1ColVisible;
            appConfig.ColTxS2 = IsTxS2ColVisible;
            appConfig.ColTxS3 = IsTxS3ColVisible;
            appConfig.ColTxTo = IsTxToColVisible;
            appConfig.ColTxA1 = IsTxA1ColVisible;
            appConfig.ColTxA2 = IsTxA2ColVisible;
            appConfig.ColTxA3 = IsTxA3ColVisible;
            appConfig.ColTxA4 = IsTxA4ColVisible;
            appConfig.ColTxA5 = IsTxA5ColVisible;
            appConfig.ColTxA6 = IsTxA6ColVisible;
            appConfig.ColTxA7 = IsTxA7ColVisible;
            appConfig.ColTxA8 = IsTxA8ColVisible;
            appConfig.ColTxA9 = IsTxA9ColVisible;
            appConfig.ColTxAw = IsTxAwColVisible;
            appConfig.ColTxBc = IsTxBcColVisible;
            appConfig.ColTxBw = IsTxBwColVisible;
            appConfig.ColTxN1 = IsTxN1ColVisible;
            appConfig.ColTxN2 = IsTxN2ColVisible;
            appConfig.ColTxN3 = IsTxN3ColVisible;
            appConfig.ColTxN4 = IsTxN4ColVisible;
            appConfig.ColTxN5 = IsTxN5ColVisible;
            appConfig.ColTxN6 = IsTxN6ColVisible;
            appConfig.ColTxN7 = IsTxN7ColVisible;
            appConfig.ColTxN8 = IsTxN8ColVisible;
            appConfig.ColTxN9 = IsTxN9ColVisible;
            appConfig.ColTxN10 = IsTxN10ColVisible;
            appConfig.ColTxN11 = IsTxN11ColVisible;
            appConfig.ColTxN12 = IsTxN12ColVisible;
            appConfig.ColTxN13 = IsTxN13ColVisible;
            appConfig.ColTxN14 = IsTxN14ColVisible;
            appConfig.ColTxN15 = IsTxN15ColVisible;
            appConfig.ColTxW1 = IsTxW1ColVisible;
            appConfig.ColTxW2 = IsTxW2ColVisible;
            appConfig.ColTxW3 = IsTxW3ColVisible;
            appConfig.ColTxW4 = IsTxW4ColVisible;
            appConfig.ColTxW5 = IsTxW5ColVisible;
            appConfig.ColTxW6 = IsTxW6ColVisible;
            appConfig.ColTxW7 = IsTxW7ColVisible;
            appConfig.ColTxW8 = IsTxW8ColVisible;
            appConfig.ColTxW9 = IsTxW9ColVisible;
            appConfig.ColTxW10 = IsTxW10ColVisible;
            appConfig.ColTxW11 = IsTxW11ColVisible;
            appConfig.ColTxW12 = IsTxW12ColVisible;
            appConfig.ColTxW13 = IsTxW13ColVisible;
            appConfig.ColTxW14 = IsTxW14ColVisible;
            appConfig.ColTxW15 = IsTxW15ColVisible;
            appConfig.ColTxL1 = IsTxL1ColVisible;
            appConfig.ColTxL2 = IsTxL2ColVisible;
            appConfig.ColTxL3 = IsTxL3ColVisible;
            appConfig.ColTxL4 = IsTxL4ColVisible;
            appConfig.ColTxL5 = IsTxL5ColVisible;
            appConfig.ColTxL6 = IsTxL6ColVisible;
            appConfig.ColTxL7 = IsTxL7ColVisible;
            appConfig.ColTxL8 = IsTxL8ColVisible;
            appConfig.ColTxL9 = IsTxL9ColVisible;
            appConfig.ColTxL10 = IsTxL10ColVisible;
            appConfig.ColTxL11 = IsTxL11ColVisible;
            appConfig.ColTxL12 = IsTxL12ColVisible;
            appConfig.ColTxL13 = IsTxL13ColVisible;
            appConfig.ColTxL14 = IsTxL14ColVisible;
            appConfig.ColTxL15 = IsTxL15ColVisible;
            appConfig.ColTxL16 = IsTxL16ColVisible;
            // The transaction entries end with RT, whose key keeps the capitalised suffix.
            appConfig.ColTxRT = IsTxRTColVisible;
            // The ColId keys start here. Both tables' flags go through this one method, whichever
            // table the toggled column belongs to.
            appConfig.ColIdIi = IsIdIiColVisible;
            appConfig.ColIdTw = IsIdTwColVisible;
            appConfig.ColIdAw = IsIdAwColVisible;
            appConfig.ColIdAl = IsIdAlColVisible;
            appConfig.ColIdRi = IsIdRiColVisible;
            appConfig.ColIdFc = IsIdFcColVisible;
            appConfig.ColIdSc = IsIdScColVisible;
            appConfig.ColIdTr = IsIdTrColVisible;
            // Last entry. A new identifier column belongs after it and also needs its line in
            // ReadConfig.
            appConfig.ColIdCc = IsIdCcColVisible;
        }

        /// <summary>
        /// Called once, from the constructor, after the first load and before the final refresh.
        /// </summary>
        private void ReadConfig()
        {
            // The object must be non-null, since its properties are read below without a check.
            var appConfig = ApplicationController.GetConfiguration();
            // Every visibility setter calls UpdateConfig when its value changes, and UpdateConfig
            // copies all of the column properties into the configuration object at once. Without
            // this flag, loading the first column would also write every property not yet loaded
            // (still at its default of false) into that object. If GetConfiguration hands back the
            // same object each time, the columns after it would then read back as hidden.
            _skipUpdateConfig = true;
            // Example: with ColTxCn stored as true, the field goes from false to true, SetField
            // reports a change, and the setter's UpdateConfig call returns at once. A column
            // stored as false leaves its field at false, and SetField reports no change.
            IsTxCnColVisible = appConfig.ColTxCn;
            IsTxIiColVisible = appConfig.ColTxIi;
            IsTxGwColVisible = appConfig.ColTxGw;
            IsTxTwColVisible = appConfig.ColTxTw;
            IsTxNwColVisible = appConfig.ColTxNw;
            IsTxGaColVisible = appConfig.ColTxGa;
            IsTxNaColVisible = appConfig.ColTxNa;
            IsTxUnColVisible = appConfig.ColTxUn;
            IsTxCoColVisible = appConfig.ColTxCo;
            IsTxPwColVisible = appConfig.ColTxPw;
            IsTxDtColVisible = appConfig.ColTxDt;
            IsTxI1ColVisible = appConfig.ColTxI1;
            IsTxI2ColVisible = appConfig.ColTxI2;
            IsTxI3ColVisible = appConfig.ColTxI3;
            IsTxI4ColVisible = appConfig.ColTxI4;
            IsTxH1ColVisible = appConfig.ColTxH1;
            IsTxH2ColVisible = appConfig.ColTxH2;
            IsTxH3ColVisible = appConfig.ColTxH3;
            IsTxR1ColVisible = appConfig.ColTxR1;
            IsTxR2ColVisible = appConfig.ColTxR2;
            IsTxR3ColVisible = appConfig.ColTxR3;
            IsTxS1ColVisible = appConfig.ColTxS1;
            IsTxS2ColVisible = appConfig.ColTxS2;
            IsTxS3ColVisible = appConfig.ColTxS3;
            IsTxToColVisible = appConfig.ColTxTo;
            IsTxA1ColVisible = appConfig.ColTxA1;
            IsTxA2ColVisible = appConfig.ColTxA2;
            IsTxA3ColVisible = appConfig.ColTxA3;
            IsTxA4ColVisible = appConfig.ColTxA4;
            IsTxA5ColVisible = appConfig.ColTxA5;
            IsTxA6ColVisible = appConfig.ColTxA6;
            IsTxA7ColVisible = appConfig.ColTxA7;
            IsTxA8ColVisible = appConfig.ColTxA8;
            IsTxA9ColVisible = appConfig.ColTxA9;
            IsTxAwColVisible = appConfig.ColTxAw;
            IsTxBcColVisible = appConfig.ColTxBc;
            IsTxBwColVisible = appConfig.ColTxBw;
            IsTxN1ColVisible = appConfig.ColTxN1;
            IsTxN2ColVisible = appConfig.ColTxN2;
            IsTxN3ColVisible = appConfig.ColTxN3;
            IsTxN4ColVisible = appConfig.ColTxN4;
            IsTxN5ColVisible = appConfig.ColTxN5;
            IsTxN6ColVisible = appConfig.ColTxN6;
            IsTxN7ColVisible = appConfig.ColTxN7;
            IsTxN8ColVisible = appConfig.ColTxN8;
            IsTxN9ColVisible = appConfig.ColTxN9;
            IsTxN10ColVisible = appConfig.ColTxN10;
            IsTxN11ColVisible = appConfig.ColTxN11;
            IsTxN12ColVisible = appConfig.ColTxN12;
            IsTxN13ColVisible = appConfig.ColTxN13;
            IsTxN14ColVisible = appConfig.ColTxN14;
            IsTxN15ColVisible = appConfig.ColTxN15;
            IsTxW1ColVisible = appConfig.ColTxW1;
            IsTxW2ColVisible = appConfig.ColTxW2;
            IsTxW3ColVisible = appConfig.ColTxW3;
            IsTxW4ColVisible = appConfig.ColTxW4;
            IsTxW5ColVisible = appConfig.ColTxW5;
            IsTxW6ColVisible = appConfig.ColTxW6;
            IsTxW7ColVisible = appConfig.ColTxW7;
            IsTxW8ColVisible = appConfig.ColTxW8;
            IsTxW9ColVisible = appConfig.ColTxW9;
            IsTxW10ColVisible = appConfig.ColTxW10;
            IsTxW11ColVisible = appConfig.ColTxW11;
            IsTxW12ColVisible = appConfig.ColTxW12;
            IsTxW13ColVisible = appConfig.ColTxW13;
            IsTxW14ColVisible = appConfig.ColTxW14;
            IsTxW15ColVisible = appConfig.ColTxW15;
            IsTxL1ColVisible = appConfig.ColTxL1;
            IsTxL2ColVisible = appConfig.ColTxL2;
            IsTxL3ColVisible = appConfig.ColTxL3;
            IsTxL4ColVisible = appConfig.ColTxL4;
            IsTxL5ColVisible = appConfig.ColTxL5;
            IsTxL6ColVisible = appConfig.ColTxL6;
            IsTxL7ColVisible = appConfig.ColTxL7;
            IsTxL8ColVisible = appConfig.ColTxL8;
            IsTxL9ColVisible = appConfig.ColTxL9;
            IsTxL10ColVisible = appConfig.ColTxL10;
            IsTxL11ColVisible = appConfig.ColTxL11;
            IsTxL12ColVisible = appConfig.ColTxL12;
            IsTxL13ColVisible = appConfig.ColTxL13;
            IsTxL14ColVisible = appConfig.ColTxL14;
            IsTxL15ColVisible = appConfig.ColTxL15;
            IsTxL16ColVisible = appConfig.ColTxL16;
            IsTxRTColVisible = appConfig.ColTxRT;
            // The identifier columns are restored after all transaction columns. No setter depends
            // on another, so this order is free.
            IsIdIiColVisible = appConfig.ColIdIi;
            IsIdTwColVisible = appConfig.ColIdTw;
            IsIdAwColVisible = appConfig.ColIdAw;
            IsIdAlColVisible = appConfig.ColIdAl;
            IsIdRiColVisible = appConfig.ColIdRi;
            IsIdFcColVisible = appConfig.ColIdFc;
            IsIdScColVisible = appConfig.ColIdSc;
            IsIdTrColVisible = appConfig.ColIdTr;
            // Last assignment before the guard is cleared. A new column's line must come before
            // the reset below, or restoring it would copy every flag into the configuration.
            IsIdCcColVisible = appConfig.ColIdCc;
            // Cleared only after the last assignment, so that changes the user makes afterwards
            // are copied into the configuration again.
            _skipUpdateConfig = false;
        }

        #endregion

    }

}
