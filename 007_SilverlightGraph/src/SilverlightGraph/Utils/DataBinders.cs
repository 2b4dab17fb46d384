/*
 * Value converters that bind the loop settings of an XPDL activity to editor controls. Convert
 * receives the loop object, either a LoopStandard or a LoopMultiInstance, keeps it in a field and
 * returns one of its properties. ConvertBack writes the edited value into that kept object and
 * returns the object itself. So each converter instance serves one bound loop, and Convert must
 * run before ConvertBack. The expression converters build a new condition object of the matching
 * type from the edited ExpressionType.
 */
using System;
using System.Windows.Data;
using Aspose.Workflow.Xpdl21;
using System.Globalization;
using Aspose.Workflow.Xpdl21.Loop;


namespace SilverlightGraph.Utils 
{
  public class LoopStandardConditionBinder : IValueConverter
  {
    private LoopStandard _loopStandard;
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      _loopStandard = value as LoopStandard;
      // With no loop bound, an empty ExpressionType gives the editor something to show.
      return _loopStandard != null ? _loopStandard.ExpCondition : new ExpressionType();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A value that is not an ExpressionType makes this cast throw; null passes the cast but
      // fails on the next line.
      ExpressionType expr = (ExpressionType)value;

      // Copies the three script attributes and the text into a new LoopCondition, so the loop
      // receives a fresh object rather than the editor's instance.
      LoopCondition lc = new LoopCondition() { ScriptGrammar = expr.ScriptGrammar, ScriptTypeSerialization = expr.ScriptTypeSerialization, ScriptVersion = expr.ScriptVersion, Text = expr.Text }; 
      if (_loopStandard != null)
        _loopStandard.ExpCondition = lc;
      // Returns null when Convert saw no LoopStandard.
      return _loopStandard;
    }
  }
  public class IntToStr : IValueConverter
  {
    private LoopStandard _loopStandard;
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      _loopStandard = value as LoopStandard;
      // Shows the maximum as text, for example 5 becomes "5"; with no loop bound the box is empty.
      return _loopStandard != null ? _loopStandard.LoopMaximum.ToString() : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      int max;
      // Text that is not a whole number, an empty box included, leaves the maximum as it was.
      if (_loopStandard != null && int.TryParse(System.Convert.ToString(value), out max))
        _loopStandard.LoopMaximum = max;
      // Returns the same loop object that Convert received, or null if there was none.
      return _loopStandard;
    }
  }
  public class LoopStandardSimpleConditionBinder : IValueConverter
  {
    private LoopStandard _loopStandard;
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      _loopStandard = value as LoopStandard;
      // The plain-text condition is shown; with no loop bound the box is empty.
      return _loopStandard != null ? _loopStandard.LoopCondition : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Convert.ToString turns a null value into an empty string, so the condition is never set to
      // null here.
      if (_loopStandard != null)
        _loopStandard.LoopCondition = System.Convert.ToString(value);
      return _loopStandard;
    }
  }
  public class LoopMultiMI_Condition : IValueConverter
  {
    private LoopMultiInstance _loopMulti;
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      _loopMulti = value as LoopMultiInstance;
      // With no multi-instance loop bound, an empty ExpressionType is shown instead.
      return _loopMulti != null ? _loopMulti.ExpCondition : new ExpressionType();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      ExpressionType expr= (ExpressionType)value;
      // Builds an MI_Condition from the edited expression's script attributes and text.
      MI_Condition mis=new MI_Condition() {ScriptGrammar = expr.ScriptGrammar,ScriptTypeSerialization = expr.ScriptTypeSerialization,ScriptVersion = expr.ScriptVersion,Text = expr.Text};
      if (_loopMulti != null)
        _loopMulti.ExpCondition = mis;
      return _loopMulti;
    }
  }
  public class LoopMultiSimpleMI_Condition : IValueConverter
  {
    private LoopMultiInstance _loopMulti;
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      _loopMulti = value as LoopMultiInstance;
      // Shows the simple instance-count condition as text, or an empty string when no loop is
      // bound.
      return _loopMulti != null ? _loopMulti.MI_Condition : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (_loopMulti != null)
        _loopMulti.MI_Condition = System.Convert.ToString(value);
      return _loopMulti;
    }
  }
  public class LoopMultiSimpleComplexMI_FlowCondition : IValueConverter
  {
    private LoopMultiInstance _loopMulti;
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      _loopMulti = value as LoopMultiInstance;
      // Shows the flow condition string of the multi-instance loop, or an empty string when none
      // is bound.
      return _loopMulti != null ? _loopMulti.SimpleComplexMI_FlowCondition : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (_loopMulti != null)
        _loopMulti.SimpleComplexMI_FlowCondition = System.Convert.ToString(value);
      return _loopMulti;
    }
  }
  public class LoopMultiComplexMI_FlowCondition : IValueConverter
  {
    private LoopMultiInstance _loopMulti;
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        _loopMulti = value as LoopMultiInstance;
        // An empty ExpressionType stands in when no multi-instance loop is bound.
        return _loopMulti != null ? _loopMulti.ComplexMI_FlowCondition : new ExpressionType();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      ExpressionType expr= (ExpressionType)value;
      // Builds a ComplexMI_FlowCondition from the edited expression's script attributes and text;
      // a value that is not an ExpressionType throws at the cast above.
      ComplexMI_FlowCondition flowCondition=new ComplexMI_FlowCondition() {ScriptGrammar = expr.ScriptGrammar,ScriptTypeSerialization = expr.ScriptTypeSerialization,ScriptVersion = expr.ScriptVersion,Text = expr.Text};
      if (_loopMulti != null)
        _loopMulti.ComplexMI_FlowCondition = flowCondition;
      // Returns null when Convert saw no LoopMultiInstance.
      return _loopMulti;
    }
  }
}
