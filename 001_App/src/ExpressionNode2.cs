/*
 * Expression-tree node; each constructor picks one ExpressionBase kind: a number, a text, a name
 * with one argument node, or an operator joining two nodes.
 */
#nullable disable

internal sealed class ExpressionNode2 {
  private readonly ExpressionBase expression;

  public ExpressionNode2(double value) => this.expression = new NumberExpression(value);

  public ExpressionNode2(string text) => this.expression = new TextExpression(text);

  public ExpressionNode2(string name, ExpressionNode2 argument) => this.expression = new NamedExpression(name, argument);

  /// <summary>
  /// BinaryExpression takes the operator first and then the two operands, unlike the order of this
  /// constructor's parameters.
  /// </summary>
  public ExpressionNode2(ExpressionNode2 left, string op, ExpressionNode2 right) => this.expression = new BinaryExpression(op, left, right);
}
