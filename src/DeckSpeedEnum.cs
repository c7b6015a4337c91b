/// <summary/>
public enum DeckSpeedEnum
{
    /// <summary/>
    Normal,
    /// <summary/>
    Stopping,
    /// <summary/>
    SpeedUp
}
