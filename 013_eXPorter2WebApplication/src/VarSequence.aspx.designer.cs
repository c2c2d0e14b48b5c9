namespace eXPorter2WebApplication
{
    public partial class VarSequence
    {
        protected VarSequenceCtrl VarSequence1;
    }
}
