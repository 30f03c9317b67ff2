namespace Calrelio.Companion.Data.Reports.ReportsDatasetTableAdapters {
    
    
    /// <summary>
    ///The connection and the adapter whose commands Insert and Update fill by parameter index.
    ///</summary>
    public partial class TransactionsTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        ///The Transactions columns, in the order Insert and Update take their values.
        ///</summary>
        private static readonly string[] _columns = new string[] {
                "ContinuousNumber", "GrossWeight", "TareWeight", "NetWeight", "GrossAccum", "NetAccum", "Scale1Gross", "Scale2Gross", "Scale3Gross", 
                "Unit", "Count", "PieceWeight", "TransactionDate", "AverageWeight", "Identifier1", "Identifier2", "Identifier3", "Identifier4", 
                "Axle01", "Axle02", "Axle03", "Axle04", "Axle05", "Axle06", "Axle07", "Axle08", "Axle09", 
                "Header1", "Header2", "Header3", "Reference1", "Reference2", "Reference3", "BatchCycle", "BatchWeight", 
                "Ingredient01", "Ingredient02", "Ingredient03", "Ingredient04", "Ingredient05", "Ingredient06", "Ingredient07", "Ingredient08", 
                "Ingredient09", "Ingredient10", "Ingredient11", "Ingredient12", "Ingredient13", "Ingredient14", "Ingredient15", "Ingredient16", 
                "IngredientWeight01", "IngredientWeight02", "IngredientWeight03", "IngredientWeight04", "IngredientWeight05", "IngredientWeight06", 
                "IngredientWeight07", "IngredientWeight08", "IngredientWeight09", "IngredientWeight10", "IngredientWeight11", "IngredientWeight12", 
                "IngredientWeight13", "IngredientWeight14", "IngredientWeight15", "IngredientWeight16", "TotalWeight", "IndicatorId"};
        
        /// <summary>
        ///The columns whose original values Update compares, each after its IsNull flag.
        ///</summary>
        private static readonly string[] _comparedColumns = new string[] {
                "ContinuousNumber", "GrossWeight", "TareWeight", "NetWeight", "GrossAccum", "NetAccum", "Scale1Gross", "Scale2Gross", "Scale3Gross", 
                "Count", "PieceWeight", "TransactionDate", "AverageWeight", 
                "Axle01", "Axle02", "Axle03", "Axle04", "Axle05", "Axle06", "Axle07", "Axle08", "Axle09", "BatchCycle", "BatchWeight", 
                "IngredientWeight01", "IngredientWeight02", "IngredientWeight03", "IngredientWeight04", "IngredientWeight05", "IngredientWeight06", 
                "IngredientWeight07", "IngredientWeight08", "IngredientWeight09", "IngredientWeight10", "IngredientWeight11", "IngredientWeight12", 
                "IngredientWeight13", "IngredientWeight14", "IngredientWeight15", "IngredientWeight16", "TotalWeight", "IndicatorId"};
        
        private global::System.Data.Common.DbDataAdapter _adapter;
        
        /// <summary>
        ///The connection the commands run on; set it before the first Insert or Update.
        ///</summary>
        public global::System.Data.Common.DbConnection Connection { get; set; }
        
        /// <summary>
        ///Built on first use from the connection's provider factory.
        ///</summary>
        protected global::System.Data.Common.DbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        private void InitAdapter() {
            global::System.Data.Common.DbProviderFactory factory = global::System.Data.Common.DbProviderFactories.GetFactory(this.Connection);
            this._adapter = factory.CreateDataAdapter();
            
            this._adapter.InsertCommand = this.CreateCommand(factory, "INSERT INTO [Transactions] ([" + string.Join("], [", _columns) + "]) VALUES (@" + string.Join(", @", _columns) + ")");
            foreach (string column in _columns) {
                this.AddParameter(factory, this._adapter.InsertCommand, column);
            }
            
            global::System.Text.StringBuilder update = new global::System.Text.StringBuilder("UPDATE [Transactions] SET ");
            update.Append(string.Join(", ", global::System.Array.ConvertAll(_columns, column => "[" + column + "] = @" + column)));
            update.Append(" WHERE (([Id] = @Original_Id)");
            foreach (string column in _comparedColumns) {
                update.Append(" AND ((@IsNull_" + column + " = 1 AND [" + column + "] IS NULL) OR ([" + column + "] = @Original_" + column + "))");
            }
            update.Append(" AND ([Id] = @Id))");
            this._adapter.UpdateCommand = this.CreateCommand(factory, update.ToString());
            foreach (string column in _columns) {
                this.AddParameter(factory, this._adapter.UpdateCommand, column);
            }
            this.AddParameter(factory, this._adapter.UpdateCommand, "Original_Id");
            foreach (string column in _comparedColumns) {
                this.AddParameter(factory, this._adapter.UpdateCommand, "IsNull_" + column);
                this.AddParameter(factory, this._adapter.UpdateCommand, "Original_" + column);
            }
            this.AddParameter(factory, this._adapter.UpdateCommand, "Id");
        }
        
        private global::System.Data.Common.DbCommand CreateCommand(global::System.Data.Common.DbProviderFactory factory, string commandText) {
            global::System.Data.Common.DbCommand command = factory.CreateCommand();
            command.Connection = this.Connection;
            command.CommandText = commandText;
            return command;
        }
        
        private void AddParameter(global::System.Data.Common.DbProviderFactory factory, global::System.Data.Common.DbCommand command, string name) {
            global::System.Data.Common.DbParameter parameter = factory.CreateParameter();
            parameter.ParameterName = "@" + name;
            command.Parameters.Add(parameter);
        }
    }
}
