namespace Assets.Scripts.Statics.Names
{
    /// <summary/>
    public static class TagsNames
    {
        /// <summary/>
        public const string CARD = "Card";
    }
}
