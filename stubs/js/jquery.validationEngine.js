// Stand-in for the jQuery validation-engine plugin, which no registry serves: only what the site's
// pages use.
//
// jQuery(selector).validationEngine() hooks the onsubmit of the form that is (or encloses) each
// matched element and the page's __doPostBack (which the page's script manager replaces by one
// that skips onsubmit), so that submit buttons and __doPostBack are checked, while a plain
// form.submit() is not. On submit, for each field with
// data-validation-engine="validate[funcCall[F]]" it calls window[F](field). F returns something
// true when the field is invalid: a string is shown as the message, anything else shows the
// field's data-validation-message. The message goes in a span.formError after the field, and an
// invalid field stops the post.
(function ($)
{
	function validate(form)
	{
		var valid = true;
		$(form).find('span.formError').remove();
		$(form).find('[data-validation-engine]').each(function ()
		{
			var call = /funcCall\[(\w+)\]/.exec($(this).attr('data-validation-engine'));
			var result = call && typeof window[call[1]] == 'function' ? window[call[1]](this) : false;
			if (!result) return;
			valid = false;
			var message = typeof result == 'string' ? result : $(this).attr('data-validation-message');
			$('<span class="formError"></span>').text(message).insertAfter(this);
		});
		return valid;
	}

	$.fn.validationEngine = function ()
	{
		return this.each(function ()
		{
			var form = $(this).is('form') ? this : $(this).closest('form')[0];
			if (!form || form.validationEngine) return;
			var previous = form.onsubmit;
			form.validationEngine = true;
			form.onsubmit = function (e)
			{
				if (previous && previous.call(this, e) === false) return false;
				return validate(this);
			};
			var postBack = window.__doPostBack;
			if (postBack) window.__doPostBack = function (target, argument)
			{
				if (validate(form)) postBack(target, argument);
			};
		});
	};
})(jQuery);
