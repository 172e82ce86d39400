// Client functions that the site's pages call.

// Formats the value of an editor by its data-mask (set by Mask.SetMask): 9 is a digit, the letters
// of dd/MM/yyyy and HH:mm are digits too, other characters are written as they are, and @! turns
// the text to upper case.
function ApplyMask(field)
{
	var mask = field.getAttribute('data-mask');
	if (!mask) return;
	if (mask == '@!')
	{
		field.value = field.value.toUpperCase();
		return;
	}
	var pattern = mask.replace(/[dMyHm]/g, '9');
	var digits = field.value.replace(/\D/g, '');
	var text = '';
	for (var i = 0, d = 0; i < pattern.length && d < digits.length; i++)
	{
		text += pattern.charAt(i) == '9' ? digits.charAt(d++) : pattern.charAt(i);
	}
	field.value = text;
}

// Called on blur by the masked editors: formats the editor that lost the focus.
function OnMaskBlur()
{
	var e = window.event;
	if (e && e.target) ApplyMask(e.target);
}

// Runs after each postback: formats the values the server wrote into masked editors.
function InitializeClient()
{
	var fields = document.querySelectorAll('[data-mask]');
	for (var i = 0; i < fields.length; i++) ApplyMask(fields[i]);
}

// Has the validation engine check the page's forms before they post.
function RegisterClientValidateScript()
{
	if (window.jQuery && jQuery.fn.validationEngine) jQuery('form').validationEngine();
}

// Opens url in the window named target, centred on the screen when options.Center. Browsers have
// no modal windows: with options.Modal the opened window takes the focus back whenever this one
// gets it, until it is closed.
function NavigateTargetByReference(url, target, options)
{
	var width = 800, height = 600;
	var features = 'width=' + width + ',height=' + height + ',resizable=yes,scrollbars=yes';
	if (options && options.Center)
	{
		features += ',left=' + Math.round((screen.width - width) / 2) + ',top=' + Math.round((screen.height - height) / 2);
	}
	var win = window.open(url, target, features);
	if (!win) return null;
	win.focus();
	if (options && options.Modal)
	{
		window.addEventListener('focus', function keepOnTop()
		{
			if (win.closed) window.removeEventListener('focus', keepOnTop);
			else win.focus();
		});
	}
	return win;
}
