/*
 * Parses VB script text as the body of one synthetic method, so a snippet with no surrounding
 * declaration still yields a syntax tree for outlining and code completion. ParseUnit hands the
 * whole text to ParseEmptyMethod, which wraps it in a method node and parses to the end of input.
 * It then adds members copied from the document's common script and a fixed set of report helper
 * members. AddMethod, AddField and AddProperty build those members and push and pop nodes on the
 * shared SyntaxTree stack, which they must leave balanced.
 */
using System;
using System.IO;
using SysaVel.Reporting.QWhale.Scripting;
using SysaVel.Reporting.QWhale.Editor;
using SysaVel.Reporting.QWhale.Syntax;
using SysaVel.Reporting.QWhale.Syntax.Parsers;

namespace SysaVel.Reporting.DOM.Design
{
	internal class VbMethodBodyParser : VbParser
	{
		#region Fields

		/// <summary>
		/// Name given to the synthetic wrapper node; ParseBlockStatementEnd compares the current
		/// node's parent against it to recognise statements lying directly in the wrapper.
		/// </summary>
		private const string sEmptyMethod = "EmptyMethod";
		private Document document;
		private System.IO.Stream codeSnippetsStream;

		#endregion

		#region Constructor

		/// <summary>
		/// Stores the document whose CommonScript ParseCommon later copies members from.
		/// </summary>
		public VbMethodBodyParser( Document document, System.IO.Stream codeSnippetsStream ) : base()
		{
			this.document = document;
			this.codeSnippetsStream = codeSnippetsStream;
		}

		#endregion

		#region Parsing

		/// <summary>
		/// Parses root node
		/// </summary>
		/// <returns>Parsing sucess</returns>
		protected bool ParseEmptyMethod()
		{
			// Success starts true and only a failed body parse clears it; ParseCommon and
			// AddBaseClassFunctionality run either way and do not change the result.
			bool bSucess = true;
			// The wrapper is a method declaration, so the text is parsed as method body code;
			// back-indentation plus the options added next give it outlining, indentation and
			// completion.
			ISyntaxNode node = new SyntaxNode( TokenPosition, TokenString, (int)NetNodeType.MethodDeclaration, SyntaxNodeOptions.BackIndentation );
			node.Name = sEmptyMethod;
			node.Options |= SyntaxNodeOptions.CodeCompletion | SyntaxNodeOptions.Outlining | SyntaxNodeOptions.Indentation;
			AddNode( node );
			SyntaxTree.Push( node );
			try
			{
				// Passing LEX_FINAL as the end token makes the body run to the end of the input
				// instead of stopping at a closing statement.
				if( ! ParseMethodBody( node, (int)Token.LEX_FINAL ) )
					bSucess = false;
			}
			finally
			{
				// Popping in finally keeps the tree stack balanced even if body parsing throws, so
				// later nodes are not added inside the wrapper.
				SyntaxTree.Pop();
			}
			node.Range.EndPoint = prevPosition;
			// Common-script members and helper members are added after the wrapper is popped, so
			// they go into whichever node is current then rather than into the method body.
			ParseCommon();
			AddBaseClassFunctionality();
			return bSucess;
		}

		/// <summary>
		/// Ignores the edited position and reparses the whole text, rebuilding the wrapper and all
		/// added members; success is always reported.
		/// </summary>
		public override bool ReparseBlock( System.Drawing.Point position )
		{
			ReparseText();
			return true;
		}

		#endregion

		#region Overridables. Core

		/// <summary>
		/// The root is retyped as a translation unit at the origin; a failed body parse, stack
		/// cleanup or region fixup each clears the result, but every step still runs.
		/// </summary>
		protected override bool ParseUnit()
		{
			bool bSucess = true;
			ISyntaxNode rootNode = SyntaxTree.Root;
			rootNode.NodeType = (int)NetNodeType.TranslationUnit ;
			rootNode.Position = System.Drawing.Point.Empty;
			bSucess = ParseEmptyMethod();
			SyntaxTree.Root.Range.EndPoint = prevPosition;		
			if( ! ClearStack() )
				bSucess = false;
			if( ! FixupRegions( SyntaxTree.Current ) )
				bSucess = false;
			// Sets the root end again after ClearStack and FixupRegions, so it reflects
			// prevPosition as it stands after those calls.
			rootNode.Range.EndPoint = prevPosition;
			return bSucess;
		}

		/// <summary>
		/// When the current node's parent is the wrapper, success is returned without the base
		/// check for the block end; at any other depth the base VB rules apply.
		/// </summary>
		protected override bool ParseBlockStatementEnd( int endToken )
		{
			if( SyntaxTree.Current.Parent != null  && SyntaxTree.Current.Parent.Name == sEmptyMethod )
				return true;
			else
				return base.ParseBlockStatementEnd( endToken );
		}
		#endregion

		#region Support Methods

		/// <summary>
		/// Adds a variable node at the current token with a Type attribute. Type.GetType only
		/// resolves namespace-qualified names from the calling assembly or mscorlib, or
		/// assembly-qualified names, so a name such as "int" or "DateTime" yields null and no type
		/// is registered.
		/// </summary>
		private void AddField( string name, string typeName )
		{
			SyntaxNode fieldNode = new SyntaxNode( TokenPosition, name, (int)NetNodeType.VariableDeclaration, SyntaxNodeOptions.CodeCompletion );
			fieldNode.AddAttribute( new SyntaxAttribute( TokenPosition, NetNodeType.Type.ToString(), typeName ) );
			AddNode( fieldNode );

			//register type
			Type type = Type.GetType( typeName );
			if( type != null )
				RegisterType( type.Name, type );
		}

		/// <summary>
		/// Works like AddField but builds a property node; "SysaVel.Reporting.DOM.Document"
		/// registers under the short name Document when Type.GetType can resolve it, while "int"
		/// registers nothing.
		/// </summary>
		private void AddProperty( string name, string typeName )
		{
			SyntaxNode propertyNode = new SyntaxNode( TokenPosition, name, (int)NetNodeType.PropertyDeclaration, SyntaxNodeOptions.CodeCompletion );
			propertyNode.AddAttribute( new SyntaxAttribute( TokenPosition, NetNodeType.Type.ToString(), typeName ) );
			AddNode( propertyNode );

			//registers Type
			Type type = Type.GetType( typeName );
			if( type != null )
				RegisterType( type.Name, type );
		}

		/// <summary>
		/// Builds a method node carrying its return type and, when paramNodes is non-empty, a
		/// parameter list child with one declaration per entry; an empty array adds no list node.
		/// Each push is matched by a pop in finally, so an exception leaves the stack as it was.
		/// </summary>
		private void AddMethod( string methodName, string methodType, ParamNode[] paramNodes )
		{
			SyntaxNode methodNode = new SyntaxNode( TokenPosition, methodName, (int)NetNodeType.MethodDeclaration, SyntaxNodeOptions.CodeCompletion );
			methodNode.AddAttribute( new SyntaxAttribute( TokenPosition, NetNodeType.Type.ToString(), methodType ) );
			AddNode( methodNode );
			SyntaxTree.Push( methodNode );
			try
			{
				//add parameters
				if( paramNodes.Length > 0 )
				{
					//add list of parameters
					ISyntaxNode listNode = new SyntaxNode( TokenPosition, string.Empty /*name */, (int)NetNodeType.ParameterList );
					AddNode( listNode );
					SyntaxTree.Push( listNode );
					try
					{
						//add parameters
						for( int i = 0; i < paramNodes.Length; i++ )
						{
							ISyntaxNode paramNode;
							// The parameter's Type attribute sits at the entry's TypePos, while
							// the node and its end sit at the current token.
							paramNode = new SyntaxNode( TokenPosition, string.Empty /* name */, (int)NetNodeType.ParameterDeclaration, SyntaxNodeOptions.CodeCompletion );
							paramNode.Name = paramNodes[i].Name;
							paramNode.AddAttribute( new SyntaxAttribute( paramNodes[i].TypePos, NetNodeType.Type.ToString(), paramNodes[i].Type ) );
							AddNode( paramNode );
							paramNode.Range.EndPoint = TokenPosition; 
						}
					}
					finally
					{
						SyntaxTree.Pop();
					}
					listNode.Range.EndPoint = prevPosition;
				}		
				methodNode.AddAttribute( new SyntaxAttribute( TokenPosition, SyntaxConsts.DeclarationScope, null ) );
			}
			finally
			{
				SyntaxTree.Pop();
			}
			methodNode.Range.EndPoint = TokenPosition;
		}

		/// <summary>
		/// Declares the helpers offered to every script: four lookup methods that each take one
		/// string and return object, then eight properties. All are placed at the current token, as
		/// they have no text of their own.
		/// </summary>
		private void AddBaseClassFunctionality()
		{
			ParamNode[] paramNodes;

			//GetData
			paramNodes = new ParamNode[ 1 ];
			paramNodes[ 0 ].Name = "dataMember"; paramNodes[ 0 ].TypePos = TokenPosition; paramNodes[ 0 ].Type = "string";
			AddMethod( "GetData", "object", paramNodes );

			//GetTotal
			paramNodes = new ParamNode[ 1 ];
			paramNodes[ 0 ].Name = "name"; paramNodes[ 0 ].TypePos = TokenPosition; paramNodes[ 0 ].Type = "string";
			AddMethod( "GetTotal", "object", paramNodes );

			//GetRunningTotal
			paramNodes = new ParamNode[ 1 ];
			paramNodes[ 0 ].Name = "name"; paramNodes[ 0 ].TypePos = TokenPosition; paramNodes[ 0 ].Type = "string";
			AddMethod( "GetRunningTotal", "object", paramNodes );

			//GetParameter
			paramNodes = new ParamNode[ 1 ];
			paramNodes[ 0 ].Name = "paramName"; paramNodes[ 0 ].TypePos = TokenPosition; paramNodes[ 0 ].Type = "string";
			AddMethod( "GetParameter", "object", paramNodes );

			//Document
			AddProperty( "Document", "SysaVel.Reporting.DOM.Document" );
			
			//Engine
			AddProperty( "Engine", "SysaVel.Reporting.Rendering.RenderEngine" );
	
			//DataObjects
			AddProperty( "DataObjects", "SysaVel.Reporting.Components.ObjectPointerCollection" );

			//PageNumber
			AddProperty( "PageNumber", "int" );

			//PageCount
			AddProperty( "PageCount", "int" );

			//ColumnNumber
			AddProperty( "ColumnNumber", "int" );

			//Now
			AddProperty( "Now", "DateTime" );

			//Group
			AddProperty( "Group", "object" );
		}

		/// <summary>
		/// Copies members of the document's common script into this tree so they appear in
		/// completion for the snippet. Returns early when the script is empty, the class-body parse
		/// gives no root children, or no class declaration with members exists; only the first
		/// class or struct declaration is used.
		/// </summary>
		private void ParseCommon()
		{
			if( document.CommonScript == string.Empty )
				return;

			ScriptParser scrParser = new ScriptParser( document, ScriptParserType.ClassBody );
			// The parser created for the ClassBody type is cast to VbClassBodyParser; any other
			// parser type makes the cast throw.
			VbClassBodyParser cbParser = (VbClassBodyParser)scrParser.CreateParser();
			TextSource textSource = new TextSource();
			textSource.Text = document.CommonScript;
			// The class-body parser reads the common script lines from its own TextSource,
			// separate from this parser's text.
			cbParser.Strings = textSource.Lines;
			cbParser.ReparseText();

			if( cbParser.SyntaxTree == null || cbParser.SyntaxTree.Root == null || cbParser.SyntaxTree.Root.ChildList.Count < 1 )
				return;
			//find declaration node
			ISyntaxNode classDecl = null;
			for( int i = 0; i < cbParser.SyntaxTree.Root.ChildCount; i++ )
			{
				if( cbParser.SyntaxTree.Root.ChildList[ i ].NodeType == (int)NetNodeType.ClassOrStructDeclaration )
				{
					classDecl = cbParser.SyntaxTree.Root.ChildList[ i ];
					break;
				}
			}
			if( classDecl == null || classDecl.ChildCount < 1 )
				return;
			
			// Only method, variable and property declarations are copied; other member kinds match
			// none of the three checks.
			for( int i = 0; i < classDecl.ChildCount; i++ )
			{
				ISyntaxNode member = classDecl.ChildList[ i ];
				ISyntaxAttribute attr = null;
				if( member.NodeType == (int)NetNodeType.MethodDeclaration )
				{
					string methodType = string.Empty;
					attr = member.FindAttribute( "Type" );
					if( attr != null )
						methodType = attr.Value.ToString();
					// The first child of a method node is taken as its parameter list; with two
					// ParameterDeclaration children the array gets two entries, each named from
					// the child and typed from its Type attribute.
					ISyntaxNode paramNode = member.ChildList[ 0 ];
					ParamNode[] paramNodes = new ParamNode[ paramNode.ChildCount ];
					for( int j = 0; j < paramNode.ChildCount; j++ )
					{
						if( paramNode.ChildList[ j ].NodeType == (int)NetNodeType.ParameterDeclaration )
						{
							ISyntaxNode pNode = paramNode.ChildList[ j ];
							// Copied parameters are positioned at this parser's current token, not
							// at their place in the common script.
							paramNodes[ j ].TypePos = TokenPosition;
							paramNodes[ j ].Name = pNode.Name;
							attr = pNode.FindAttribute( "Type" );
							if( attr != null )
								paramNodes[ j ].Type = attr.Value.ToString();
						}
					}
					AddMethod( member.Name, methodType, paramNodes );
				}

				// Fields and properties without a Type attribute are skipped, whereas methods are
				// still added with an empty return type.
				if( member.NodeType == (int)NetNodeType.VariableDeclaration )
				{
					attr = member.FindAttribute( "Type" );
					if( attr != null )
						AddField( member.Name, attr.Value.ToString() );
				}

				if( member.NodeType == (int)NetNodeType.PropertyDeclaration )
				{
					attr = member.FindAttribute( "Type" );
					if( attr != null )
						AddProperty( member.Name, attr.Value.ToString() );
				}
			}
		}

		#endregion
	}
}
