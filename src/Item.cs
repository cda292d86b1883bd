/*
 * Defines item effects. A production effect pairs an effect ID with an amount that the tap
 * calculations read.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class Effect {
    public string id;

    /// <summary>
    /// Protected, so effects are created only through subclasses such as EffectProduction.
    /// </summary>
    protected Effect() {
    }
}

public class EffectProduction : Effect {
    public float production;
    public EffectProduction(string setID, float setProduction) {
        id = setID;
        production = setProduction;
    }
}
