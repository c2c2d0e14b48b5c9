// Group-by tab of the criteria panel: the grid of columns, each with its group function; the server sets the
// grid's client ID here.
var exp_rcFunctionGroupBy_FunctionManager = {
  GridViewGroupFunctions_Id: null
};
