/* Replacement for the native SSLib2 evaluator, which can't be had. CalcLib.Calc hands it a ratio
   formula whose terms are already numbers, e.g. "(120-80)/50", and gets its value back.
   Grammar: numbers with a decimal point or exponent, + - * /, unary minus, parentheses, with the
   usual precedence. Text it cannot parse stops the parse where it stands. */
#include <stdlib.h>

static double parse_sum(const char **text);

static void skip_spaces(const char **text)
{
    while (**text == ' ' || **text == '\t' || **text == '\r' || **text == '\n')
        (*text)++;
}

static double parse_factor(const char **text)
{
    double value;
    char *end;

    skip_spaces(text);
    if (**text == '-') {
        (*text)++;
        return -parse_factor(text);
    }
    if (**text == '+') {
        (*text)++;
        return parse_factor(text);
    }
    if (**text == '(') {
        (*text)++;
        value = parse_sum(text);
        skip_spaces(text);
        if (**text == ')')
            (*text)++;
        return value;
    }
    value = strtod(*text, &end);
    *text = end;
    return value;
}

static double parse_product(const char **text)
{
    double value = parse_factor(text);

    for (;;) {
        skip_spaces(text);
        if (**text == '*') {
            (*text)++;
            value *= parse_factor(text);
        } else if (**text == '/') {
            (*text)++;
            value /= parse_factor(text);
        } else {
            return value;
        }
    }
}

static double parse_sum(const char **text)
{
    double value = parse_product(text);

    for (;;) {
        skip_spaces(text);
        if (**text == '+') {
            (*text)++;
            value += parse_product(text);
        } else if (**text == '-') {
            (*text)++;
            value -= parse_product(text);
        } else {
            return value;
        }
    }
}

double Calculation(const char *formula)
{
    const char *text = formula;

    if (formula == NULL)
        return 0;
    return parse_sum(&text);
}
