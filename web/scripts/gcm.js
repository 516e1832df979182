// Client functions the pages' scripts call.

// Fits a field's text to the mask Mask.SetMask put on it: '9' takes one digit (a letter too for
// TEXT masks; a date format's d, M and y take digits), "@!" turns the text to upper case.
function ApplyFieldMask(field) {
    var mask = field.getAttribute('Mask');
    if (!mask || field.value === '') return;
    if (mask === '@!') { field.value = field.value.toUpperCase(); return; }
    var number = field.getAttribute('MaskType') === 'NUMBER' || /[dMy]/.test(mask);
    mask = mask.replace(/[dMy]/g, '9');
    var chars = field.value.replace(number ? /[^0-9]/g : /[^0-9A-Za-z]/g, '');
    if (chars.length === 0 || chars.length > mask.split('9').length - 1) return;
    var result = '', next = 0;
    for (var i = 0; i < mask.length && next < chars.length; i++)
        result += mask.charAt(i) === '9' ? chars.charAt(next++) : mask.charAt(i);
    field.value = result;
}

// Runs after every postback: fits every masked field to its mask.
function InitializeClient() {
    var fields = document.querySelectorAll('[Mask]');
    for (var i = 0; i < fields.length; i++) ApplyFieldMask(fields[i]);
}

// The onblur of a masked field.
function OnMaskBlur() {
    var e = window.event;
    if (e) ApplyFieldMask(e.target || e.srcElement);
}

// Opens the address in the named window, centred on the screen when asked.
function NavigateTargetByReference(url, name, options) {
    var features = '';
    if (options && options.Center) {
        var w = 800, h = 600;
        features = 'width=' + w + ',height=' + h + ',left=' + (screen.width - w) / 2 + ',top=' + (screen.height - h) / 2;
    }
    window.open(url, name, features);
}
