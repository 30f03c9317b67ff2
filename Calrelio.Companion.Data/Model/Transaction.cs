namespace Calrelio.Companion.Data.Model
{
    using System;

    /// <summary>
    /// Weighing transaction record; every field except Id is nullable, so any value may be absent
    /// and null is distinct from zero.
    /// </summary>
    public class Transaction
    {
        public Transaction()
        {
        }

        /// <summary>
        /// Gets or sets the continuous number.
        /// </summary>
        public int? ContinuousNumber { get; set; }

        /// <summary>
        /// Gets or sets the gross weight.
        /// </summary>
        public double? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the tare weight.
        /// </summary>
        public double? TareWeight { get; set; }

        /// <summary>
        /// Gets or sets the net weight.
        /// </summary>
        public double? NetWeight { get; set; }

        /// <summary>
        /// Gets or sets the gross accumulated.
        /// </summary>
        public double? GrossAccum { get; set; }

        /// <summary>
        /// Gets or sets the net accumulated.
        /// </summary>
        public double? NetAccum { get; set; }

        /// <summary>
        /// Gets or sets the scale1 gross.
        /// </summary>
        public double? Scale1Gross { get; set; }

        /// <summary>
        /// Gets or sets the scale2 gross.
        /// </summary>
        public double? Scale2Gross { get; set; }

        /// <summary>
        /// Gets or sets the scale3 gross.
        /// </summary>
        public double? Scale3Gross { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        public int? Count { get; set; }

        /// <summary>
        /// Gets or sets the piece weight.
        /// </summary>
        public double? PieceWeight { get; set; }

        /// <summary>
        /// Gets or sets the transaction date.
        /// </summary>
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// Gets or sets the average weight.
        /// </summary>
        public double? AverageWeight { get; set; }

        /// <summary>
        /// Gets or sets the identifier1.
        /// </summary>
        public string Identifier1 { get; set; }

        /// <summary>
        /// Gets or sets the identifier2.
        /// </summary>
        public string Identifier2 { get; set; }

        /// <summary>
        /// Gets or sets the identifier3.
        /// </summary>
        public string Identifier3 { get; set; }

        /// <summary>
        /// Gets or sets the identifier4.
        /// </summary>
        public string Identifier4 { get; set; }

        /// <summary>
        /// Gets or sets the axle01.
        /// </summary>
        public double? Axle01 { get; set; }

        /// <summary>
        /// Gets or sets the axle02.
        /// </summary>
        public double? Axle02 { get; set; }

        /// <summary>
        /// Gets or sets the axle03.
        /// </summary>
        public double? Axle03 { get; set; }

        /// <summary>
        /// Gets or sets the axle04.
        /// </summary>
        public double? Axle04 { get; set; }

        /// <summary>
        /// Gets or sets the axle05.
        /// </summary>
        public double? Axle05 { get; set; }

        /// <summary>
        /// Gets or sets the axle06.
        /// </summary>
        public double? Axle06 { get; set; }

        /// <summary>
        /// Gets or sets the axle07.
        /// </summary>
        public double? Axle07 { get; set; }

        /// <summary>
        /// Gets or sets the axle08.
        /// </summary>
        public double? Axle08 { get; set; }

        /// <summary>
        /// Gets or sets the axle09.
        /// </summary>
        public double? Axle09 { get; set; }

        /// <summary>
        /// Gets or sets the header1.
        /// </summary>
        public string Header1 { get; set; }

        /// <summary>
        /// Gets or sets the header2.
        /// </summary>
        public string Header2 { get; set; }

        /// <summary>
        /// Gets or sets the header3.
        /// </summary>
        public string Header3 { get; set; }

        /// <summary>
        /// Gets or sets the reference1.
        /// </summary>
        public string Reference1 { get; set; }

        /// <summary>
        /// Gets or sets the reference2.
        /// </summary>
        public string Reference2 { get; set; }

        /// <summary>
        /// Gets or sets the reference3.
        /// </summary>
        public string Reference3 { get; set; }

        /// <summary>
        /// Gets or sets the batch cycle.
        /// </summary>
        public int? BatchCycle { get; set; }

        /// <summary>
        /// Gets or sets the batch weight.
        /// </summary>
        public double? BatchWeight { get; set; }

        /// <summary>
        /// Gets or sets the ingredient01.
        /// </summary>
        public string Ingredient01 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient02.
        /// </summary>
        public string Ingredient02 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient03.
        /// </summary>
        public string Ingredient03 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient04.
        /// </summary>
        public string Ingredient04 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient05.
        /// </summary>
        public string Ingredient05 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient06.
        /// </summary>
        public string Ingredient06 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient07.
        /// </summary>
        public string Ingredient07 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient08.
        /// </summary>
        public string Ingredient08 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient09.
        /// </summary>
        public string Ingredient09 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient10.
        /// </summary>
        public string Ingredient10 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient11.
        /// </summary>
        public string Ingredient11 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient12.
        /// </summary>
        public string Ingredient12 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient13.
        /// </summary>
        public string Ingredient13 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient14.
        /// </summary>
        public string Ingredient14 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient15.
        /// </summary>
        public string Ingredient15 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient16.
        /// </summary>
        public string Ingredient16 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight01.
        /// </summary>
        public double? IngredientWeight01 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight02.
        /// </summary>
        public double? IngredientWeight02 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight03.
        /// </summary>
        public double? IngredientWeight03 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight04.
        /// </summary>
        public double? IngredientWeight04 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight05.
        /// </summary>
        public double? IngredientWeight05 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight06.
        /// </summary>
        public double? IngredientWeight06 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight07.
        /// </summary>
        public double? IngredientWeight07 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight08.
        /// </summary>
        public double? IngredientWeight08 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight09.
        /// </summary>
        public double? IngredientWeight09 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight10.
        /// </summary>
        public double? IngredientWeight10 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight11.
        /// </summary>
        public double? IngredientWeight11 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight12.
        /// </summary>
        public double? IngredientWeight12 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight13.
        /// </summary>
        public double? IngredientWeight13 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight14.
        /// </summary>
        public double? IngredientWeight14 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight15.
        /// </summary>
        public double? IngredientWeight15 { get; set; }

        /// <summary>
        /// Gets or sets the ingredient weight16.
        /// </summary>
        public double? IngredientWeight16 { get; set; }

        /// <summary>
        /// Gets or sets the total weight.
        /// </summary>
        public double? TotalWeight { get; set; }

        /// <summary>
        /// Gets or sets the indicator identifier.
        /// </summary>
        public int? IndicatorId { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public long Id { get; set; }
    }
}
