namespace ACL.Model.Service
{
    /// <summary>
    /// The comparison that a search filter applies: one of the instances below. The two range
    /// operators take a second value.
    /// </summary>
    public sealed class OperatorState
    {
        public static readonly OperatorState Ungleich = new OperatorState("<>");
        public static readonly OperatorState Groesser = new OperatorState(">");
        public static readonly OperatorState GroesserGleich = new OperatorState(">=");
        public static readonly OperatorState Kleiner = new OperatorState("<");
        public static readonly OperatorState KleinerGleich = new OperatorState("<=");
        public static readonly OperatorState BereichInnerhalb = new OperatorState("..");
        public static readonly OperatorState BereichAusserhalb = new OperatorState("!..");

        public string Symbol { get; }

        private OperatorState(string symbol)
        {
            Symbol = symbol;
        }

        public bool IstUngleich => this == Ungleich;
        public bool IstGroesser => this == Groesser;
        public bool IstGroesserGleich => this == GroesserGleich;
        public bool IstKleiner => this == Kleiner;
        public bool IstKleinerGleich => this == KleinerGleich;
        public bool IstBereichInnerhalb => this == BereichInnerhalb;
        public bool IstBereichAusserhalb => this == BereichAusserhalb;

        /// <summary>True for the range operators, which compare against two values.</summary>
        public bool AllowSecondValue => IstBereichInnerhalb || IstBereichAusserhalb;

        public override string ToString() => Symbol;
    }
}
