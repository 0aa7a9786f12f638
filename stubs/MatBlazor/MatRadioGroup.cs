// Stand-in for the MatBlazor package, which the NuGet registry here does not serve: only the
// members that DizzyApp.Components uses, rendering plain HTML.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace MatBlazor
{
	public class MatRadioGroup<T> : ComponentBase
	{
		[Parameter]
		public T? Value { get; set; }

		[Parameter]
		public EventCallback<T> ValueChanged { get; set; }

		[Parameter]
		public Expression<Func<T>>? ValueExpression { get; set; }

		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		/// <summary>
		/// One name per group, so that the browser lets only one of its inputs be checked.
		/// </summary>
		internal string Name { get; } = "mat-radio-" + Guid.NewGuid().ToString("N");

		internal Task Choose(T value)
		{
			Value = value;
			return ValueChanged.InvokeAsync(value);
		}

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "mat-radio-group");
			builder.AddAttribute(2, "role", "radiogroup");
			builder.OpenComponent<CascadingValue<MatRadioGroup<T>>>(3);
			builder.AddAttribute(4, "Value", this);
			builder.AddAttribute(5, "ChildContent", ChildContent);
			builder.CloseComponent();
			builder.CloseElement();
		}
	}

	public class MatRadioButton<T> : ComponentBase
	{
		[CascadingParameter]
		public MatRadioGroup<T> Group { get; set; } = default!;

		[Parameter]
		public T Value { get; set; } = default!;

		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "label");
			builder.AddAttribute(1, "class", "mat-radio-button");
			builder.OpenElement(2, "input");
			builder.AddAttribute(3, "type", "radio");
			builder.AddAttribute(4, "name", Group.Name);
			builder.AddAttribute(5, "checked", EqualityComparer<T>.Default.Equals(Group.Value, Value));
			builder.AddAttribute(6, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, () => Group.Choose(Value)));
			builder.CloseElement();
			builder.AddContent(7, ChildContent);
			builder.CloseElement();
		}
	}
}
