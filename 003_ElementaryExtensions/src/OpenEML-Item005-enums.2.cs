using System;
namespace ElementaryExtensions {
    /// <preliminary>X</preliminary>
    [Flags]
    public enum ЄConsoleKeyAcceptanceOptions {
        /// <summary>
        /// None must stay 0. Every other member is a single bit, so the next free flag is 1
        /// &lt;&lt; 5.
        /// </summary>
        None = 0,
        IgnoreGlobals = 1 << 0,
        ResetInput = 1 << 1,
        TreatSoleNumPadAsDigital = 1 << 2,
        BeepOnInapplicable = 1 << 3,
        ResetInputAfterBeep = 1 << 4,
        /// <summary>
        /// Default is 26 (2 | 8 | 16). IgnoreGlobals and TreatSoleNumPadAsDigital stay off unless
        /// OR-ed in.
        /// </summary>
        Default = ResetInput | BeepOnInapplicable | ResetInputAfterBeep,
    }

    /// <preliminary>X</preliminary>
    [Flags]
    public enum ЄFileDeletionOptions {
        /// <summary>
        /// None must stay 0. HasFlag(None) is true for any value, so test for it by equality.
        /// </summary>
        None = 0,
        RemoveReadonly = 1 << 0,
        CheckAndIgnoreIfFileNotFound = 1 << 1,
        CheckAndIgnoreIfPathNotFound = 1 << 2,
        /// <summary>
        /// Value 6. HasFlag with this composite needs both bits set, so test either case with its
        /// own flag.
        /// </summary>
        CheckAndIgnoreIfFileOrPathNotFound = CheckAndIgnoreIfFileNotFound | CheckAndIgnoreIfPathNotFound,
    }

    /// <summary>
    /// Задает тип типа арифметической операции.
    /// </summary>
    public enum ЄNumberOperatorType {

        /// <summary>Арифметическая операция.</summary>
        Arithmetic,

        /// <summary>Бинарная операция.</summary>
        Bitwise,

        /// <summary>Операция сравнения.</summary>
        Comparison,
    }

    /// <summary>
    /// Задает тип количества аргументов арифметической операции.
    /// </summary>
    public enum ЄNumberOperatorArgsType {

        /// <summary>Унарная операция.</summary>
        Unary,

        /// <summary>Бинарная операция.</summary>
        Binary,

        /// <summary>Битовый сдвиг.</summary>
        Shift,
    }

    /// <summary>
    /// Задает тип арифметической операции.
    /// </summary>
    public enum ЄNumberOperator {

        /// <summary>Унарное отрицание.</summary>
        UnaryNegation,

        /// <summary>Инкремент.</summary>
        Increment,

        /// <summary>Декремент.</summary>
        Decrement,

        /// <summary>Сложение.</summary>
        Addition,

        /// <summary>Вычитание.</summary>
        Subtraction,

        /// <summary>Умножение.</summary>
        Multiply,

        /// <summary>Деление.</summary>
        Division,

        /// <summary>Остаток.</summary>
        Modulus,

        /// <summary>Побитовое дополнение.</summary>
        OnesComplement,

        /// <summary>Побитовое И.</summary>
        BitwiseAnd,

        /// <summary>Побитовое ИЛИ.</summary>
        BitwiseOr,

        /// <summary>Побитовое исключающее ИЛИ.</summary>
        ExclusiveOr,

        /// <summary>Сдвиг влево.</summary>
        LeftShift,

        /// <summary>Сдвиг вправо.</summary>
        RightShift,

        /// <summary>Равенство.</summary>
        Equality,

        /// <summary>Неравенство.</summary>
        Inequality,

        /// <summary>Меньше чем.</summary>
        LessThan,

        /// <summary>Больше чем.</summary>
        GreaterThan,

        /// <summary>Меньше либо равно.</summary>
        LessThanOrEqual,

        /// <summary>Больше либо равно.</summary>
        GreaterThanOrEqual,
    }

}
