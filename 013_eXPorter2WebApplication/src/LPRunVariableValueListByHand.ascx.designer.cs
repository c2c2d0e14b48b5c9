namespace eXPorter2WebApplication
{

  public partial class RuntimeVariableValueListByHand
  {
      
      protected global::eXPorter2WebApplication.VariableValueListByHand VariableValueListByHand1;
  }
}
