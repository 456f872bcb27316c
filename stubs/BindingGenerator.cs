// Stand-in for the Xamarin.iOS binding generator: emits ApiDefinition.Messaging and turns each
// [BaseType] interface of an API definition (an AdditionalFiles item) into a class that sends its messages.
using System.Linq;
using System.Text;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

[Generator]
public class BindingGenerator : IIncrementalGenerator
{
	public void Initialize(IncrementalGeneratorInitializationContext context)
	{
		context.RegisterPostInitializationOutput(c => c.AddSource("Messaging.g.cs", Messaging()));
		context.RegisterSourceOutput(context.AdditionalTextsProvider, (c, file) =>
			c.AddSource(System.IO.Path.GetFileNameWithoutExtension(file.Path) + ".g.cs", Classes(file.GetText(c.CancellationToken).ToString())));
	}

	static string Messaging()
	{
		var code = new StringBuilder("using System;\nnamespace ApiDefinition\n{\n\tstatic class Messaging\n\t{\n");
		code.Append("\t\tinternal static readonly System.Reflection.Assembly this_assembly = typeof(Messaging).Assembly;\n");
		foreach (var type in new[] { "IntPtr", "nint", "nuint", "Int64", "int", "bool" })
			foreach (var send in new[] { "objc_msgSend", "objc_msgSendSuper" })
				foreach (var arg in new[] { "", "_bool" })
					code.Append($"\t\tpublic static {type} {type}_{send}{arg}(IntPtr receiver, IntPtr selector{(arg == "" ? "" : ", bool arg1")}) => ")
						.Append(type == "bool" ? "0 != " : $"({type})")
						.Append($"ObjCRuntime.Runtime.SendMessage(receiver, selector{(arg == "" ? "" : ", arg1")});\n");
		return code.Append("\t}\n}\n").ToString();
	}

	static AttributeSyntax Attribute(MemberDeclarationSyntax member, string name) =>
		member.AttributeLists.SelectMany(list => list.Attributes).FirstOrDefault(a => a.Name.ToString() == name);

	static string Text(AttributeArgumentSyntax argument) => ((LiteralExpressionSyntax)argument.Expression).Token.ValueText;

	static string Classes(string definition)
	{
		var code = new StringBuilder("using System;\nusing Foundation;\nusing ObjCRuntime;\n");
		foreach (var type in CSharpSyntaxTree.ParseText(definition).GetRoot().DescendantNodes().OfType<InterfaceDeclarationSyntax>())
		{
			var baseType = Attribute(type, "BaseType");
			if (baseType == null)
				continue;
			var name = type.Identifier.Text;
			var native = Text(baseType.ArgumentList.Arguments.First(a => a.NameEquals?.Name.ToString() == "Name"));
			code.Append($"namespace {((BaseNamespaceDeclarationSyntax)type.Parent).Name}\n{{\n\tpublic partial class {name} : NSObject\n\t{{\n")
				.Append($"\t\tstatic readonly IntPtr class_ptr = Class.GetHandle(\"{native}\");\n")
				.Append("\t\tpublic override IntPtr ClassHandle => class_ptr;\n")
				.Append($"\t\tprotected internal {name}(IntPtr handle) : base(handle) {{ }}\n");
			if (Attribute(type, "DisableDefaultCtor") == null)
				code.Append($"\t\tpublic {name}() : base(NSObjectFlag.Empty)\n\t\t{{\n\t\t\tInitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle(\"init\")), \"init\");\n\t\t}}\n");
			foreach (var member in type.Members)
			{
				var modifier = Attribute(member, "Static") == null ? "virtual" : "static";
				var receiver = modifier == "static" ? "class_ptr" : "Handle";
				var selector = Text(Attribute(member, "Export").ArgumentList.Arguments[0]);
				var method = member as MethodDeclarationSyntax;
				var property = member as PropertyDeclarationSyntax;
				var returnType = method?.ReturnType ?? property.Type;
				var arguments = method?.ParameterList.Parameters.Select(p => ", " + p.Identifier.Text) ?? Enumerable.Empty<string>();
				var entry = returnType.ToString() == "bool" || returnType.ToString() == "nint" ? returnType.ToString() : "IntPtr";
				// Calls always go through objc_msgSend on Handle or class_ptr, and any parameters
				// use the _bool entry; Xamarin-generated code picks the entry by parameter types
				// and sends objc_msgSendSuper to SuperHandle when IsDirectBinding is false.
				var send = $"ApiDefinition.Messaging.{entry}_objc_msgSend{(arguments.Any() ? "_bool" : "")}({receiver}, Selector.GetHandle(\"{selector}\"){string.Concat(arguments)})";
				if (returnType is ArrayTypeSyntax array)
					send = $"NSArray.ArrayFromHandle<{array.ElementType}>({send})";
				else if (entry == "IntPtr")
					send = $"Runtime.GetNSObject<{returnType}>({send})";
				code.Append($"\t\tpublic {modifier} {returnType} ")
					.Append(method != null ? $"{method.Identifier}{method.ParameterList} => {send};\n" : $"{property.Identifier} => {send};\n");
			}
			code.Append("\t}\n}\n");
		}
		return code.ToString();
	}
}
