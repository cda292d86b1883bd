/// <summary>
/// Completes on: earning the first evolution points (bank component a).
/// </summary>
public class Achievement_first_money : Achievement
{
    public Achievement_first_money(string setType) : base(setType)
    {
    }

    public override bool requermentMeet()
    {
        return Calculator.instance.bank.a > 0;
    }
}
