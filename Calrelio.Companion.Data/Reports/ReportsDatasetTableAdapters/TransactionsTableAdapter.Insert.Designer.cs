namespace Calrelio.Companion.Data.Reports.ReportsDatasetTableAdapters {
    public partial class TransactionsTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(
            global::System.Nullable<int> ContinuousNumber, 
            global::System.Nullable<double> GrossWeight, 
            global::System.Nullable<double> TareWeight, 
            global::System.Nullable<double> NetWeight, 
            global::System.Nullable<double> GrossAccum, 
            global::System.Nullable<double> NetAccum, 
            global::System.Nullable<double> Scale1Gross, 
            global::System.Nullable<double> Scale2Gross, 
            global::System.Nullable<double> Scale3Gross, 
            string Unit, 
            global::System.Nullable<int> Count, 
            global::System.Nullable<double> PieceWeight, 
            global::System.Nullable<global::System.DateTime> TransactionDate, 
            global::System.Nullable<double> AverageWeight, 
            string Identifier1, 
            string Identifier2, 
            string Identifier3, 
            string Identifier4, 
            global::System.Nullable<double> Axle01, 
            global::System.Nullable<double> Axle02, 
            global::System.Nullable<double> Axle03, 
            global::System.Nullable<double> Axle04, 
            global::System.Nullable<double> Axle05, 
            global::System.Nullable<double> Axle06, 
            global::System.Nullable<double> Axle07, 
            global::System.Nullable<double> Axle08, 
            global::System.Nullable<double> Axle09, 
            string Header1, 
            string Header2, 
            string Header3, 
            string Reference1, 
            string Reference2, 
            string Reference3, 
            global::System.Nullable<int> BatchCycle, 
            global::System.Nullable<double> BatchWeight, 
            string Ingredient01, 
            string Ingredient02, 
            string Ingredient03, 
            string Ingredient04, 
            string Ingredient05, 
            string Ingredient06, 
            string Ingredient07, 
            string Ingredient08, 
            string Ingredient09, 
            string Ingredient10, 
            string Ingredient11, 
            string Ingredient12, 
            string Ingredient13, 
            string Ingredient14, 
            string Ingredient15, 
            string Ingredient16, 
            global::System.Nullable<double> IngredientWeight01, 
            global::System.Nullable<double> IngredientWeight02, 
            global::System.Nullable<double> IngredientWeight03, 
            global::System.Nullable<double> IngredientWeight04, 
            global::System.Nullable<double> IngredientWeight05, 
            global::System.Nullable<double> IngredientWeight06, 
            global::System.Nullable<double> IngredientWeight07, 
            global::System.Nullable<double> IngredientWeight08, 
            global::System.Nullable<double> IngredientWeight09, 
            global::System.Nullable<double> IngredientWeight10, 
            global::System.Nullable<double> IngredientWeight11, 
            global::System.Nullable<double> IngredientWeight12, 
            global::System.Nullable<double> IngredientWeight13, 
            global::System.Nullable<double> IngredientWeight14, 
            global::System.Nullable<double> IngredientWeight15, 
            global::System.Nullable<double> IngredientWeight16, 
            global::System.Nullable<double> TotalWeight, 
            global::System.Nullable<int> IndicatorId) {
            if ((ContinuousNumber.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[0].Value = ((int)(ContinuousNumber.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            if ((GrossWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[1].Value = ((double)(GrossWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((TareWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[2].Value = ((double)(TareWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((NetWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((double)(NetWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((GrossAccum.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((double)(GrossAccum.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((NetAccum.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((double)(NetAccum.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((Scale1Gross.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((double)(Scale1Gross.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((Scale2Gross.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((double)(Scale2Gross.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((Scale3Gross.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((double)(Scale3Gross.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((Unit == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(Unit));
            }
            if ((Count.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((int)(Count.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((PieceWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((double)(PieceWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((TransactionDate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((System.DateTime)(TransactionDate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((AverageWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((double)(AverageWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((Identifier1 == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(Identifier1));
            }
            if ((Identifier2 == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(Identifier2));
            }
            if ((Identifier3 == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(Identifier3));
            }
            if ((Identifier4 == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(Identifier4));
            }
            if ((Axle01.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((double)(Axle01.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((Axle02.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((double)(Axle02.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((Axle03.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((double)(Axle03.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((Axle04.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((double)(Axle04.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((Axle05.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((double)(Axle05.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((Axle06.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((double)(Axle06.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((Axle07.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((double)(Axle07.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((Axle08.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((double)(Axle08.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Axle09.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((double)(Axle09.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((Header1 == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(Header1));
            }
            if ((Header2 == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(Header2));
            }
            if ((Header3 == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(Header3));
            }
            if ((Reference1 == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(Reference1));
            }
            if ((Reference2 == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(Reference2));
            }
            if ((Reference3 == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(Reference3));
            }
            if ((BatchCycle.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((int)(BatchCycle.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((BatchWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((double)(BatchWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((Ingredient01 == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(Ingredient01));
            }
            if ((Ingredient02 == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(Ingredient02));
            }
            if ((Ingredient03 == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(Ingredient03));
            }
            if ((Ingredient04 == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(Ingredient04));
            }
            if ((Ingredient05 == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(Ingredient05));
            }
            if ((Ingredient06 == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(Ingredient06));
            }
            if ((Ingredient07 == null)) {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(Ingredient07));
            }
            if ((Ingredient08 == null)) {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(Ingredient08));
            }
            if ((Ingredient09 == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(Ingredient09));
            }
            if ((Ingredient10 == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(Ingredient10));
            }
            if ((Ingredient11 == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(Ingredient11));
            }
            if ((Ingredient12 == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(Ingredient12));
            }
            if ((Ingredient13 == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(Ingredient13));
            }
            if ((Ingredient14 == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(Ingredient14));
            }
            if ((Ingredient15 == null)) {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = ((string)(Ingredient15));
            }
            if ((Ingredient16 == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(Ingredient16));
            }
            if ((IngredientWeight01.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[51].Value = ((double)(IngredientWeight01.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight02.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((double)(IngredientWeight02.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight03.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((double)(IngredientWeight03.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight04.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((double)(IngredientWeight04.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight05.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[55].Value = ((double)(IngredientWeight05.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight06.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((double)(IngredientWeight06.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight07.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((double)(IngredientWeight07.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight08.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((double)(IngredientWeight08.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight09.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[59].Value = ((double)(IngredientWeight09.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight10.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((double)(IngredientWeight10.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight11.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((double)(IngredientWeight11.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight12.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((double)(IngredientWeight12.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight13.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[63].Value = ((double)(IngredientWeight13.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight14.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((double)(IngredientWeight14.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight15.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((double)(IngredientWeight15.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((IngredientWeight16.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((double)(IngredientWeight16.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((TotalWeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[67].Value = ((double)(TotalWeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            if ((IndicatorId.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[68].Value = ((int)(IndicatorId.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
