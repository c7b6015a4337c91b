namespace Assets.Scripts.Statics.Names
{
    /// <summary/>
    public static class GameObjectNames
    {
        /// <summary/>
        public const string CARDS_DECK = "CardsDeck";
    }
}
