/*
 * Helpers that edit CodeDom statement lists in place: they remove or append assignments of string
 * literals to a named property, append an Add call on a collection property, and insert a
 * this-reference into a constructor call that an assignment makes.
 */
using System;
using System.CodeDom;

namespace AlraLios.Enterprise.Design
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public sealed class CodeDomUtils
    {
        private CodeDomUtils()
        {
        }

        public static void RemovePropertyAssignment(CodeStatementCollection statements, String name)
        {
            // Removes only the first assignment whose left side is a property reference with this
            // name, on whatever object; the break right after Remove stops the loop before the
            // modified collection is enumerated again.
            foreach (CodeStatement statement in statements) {
                if (statement is CodeAssignStatement) {
                    CodeAssignStatement assignStatement = (CodeAssignStatement) statement;
                    if (assignStatement.Left is CodePropertyReferenceExpression) {
                        CodePropertyReferenceExpression leftProperty = (CodePropertyReferenceExpression) assignStatement.Left;
                        if (leftProperty.PropertyName == name) {
                            statements.Remove(statement);
                            break;
                        }
                    }
                }
            }
        }

        public static void AddPropertyAssignment(CodeStatementCollection statements, CodeExpression objectRef, String name, String value)
        {
            CodePropertyReferenceExpression leftProperty = new  CodePropertyReferenceExpression(objectRef, name);

            // The value is emitted as a literal, so a null value produces a null literal in the
            // generated code.
            CodeAssignStatement addPathAssignment = new CodeAssignStatement(leftProperty, new CodePrimitiveExpression(value));
            statements.Add(addPathAssignment);
        }

        public static void AddCollectionAdd(CodeStatementCollection statements, CodeExpression objectRef, String name, String value)
        {
            CodePropertyReferenceExpression adminRef = new CodePropertyReferenceExpression(objectRef, name);
            CodeExpression[] exprs = new CodeExpression[]  { new CodePrimitiveExpression(value) };
            // Builds objectRef.name.Add(value) as a bare expression in the statement list.
            CodeMethodInvokeExpression statement = new CodeMethodInvokeExpression(adminRef, "Add", exprs);

            statements.Add(statement);
        }

        /// <summary>
        /// Puts "this" (the page or control being designed) before the last argument of the
        /// constructor call the assignment makes, as the context argument.
        /// </summary>
        public static void AddThisArgToCtor(CodeAssignStatement statement)
        {
            CodeObjectCreateExpression ctor = (CodeObjectCreateExpression) statement.Right;
            // Inserts before the final argument, so (a, b) becomes (a, this, b); a call with no
            // arguments gives index -1, which Insert rejects, and a right side that isn't an
            // object creation fails the cast above.
            ctor.Parameters.Insert(ctor.Parameters.Count - 1, new CodeThisReferenceExpression());
        }
    }
}
