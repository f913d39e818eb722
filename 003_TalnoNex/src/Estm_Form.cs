namespace TalnoNex
{
    public class Estm_Form : Estm_Base_Form { public void FormClosingProsess() { } }
}
